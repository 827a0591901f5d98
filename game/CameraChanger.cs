/*
 * Switches between the player's first-person view and another view by storing the "First Person
 * Controller" position and rotation in SaveLoad's shared fields and restoring them later.
 * changeCameraOther has to run before changeCameraMain, because changeCameraMain puts back
 * whatever SaveLoad.cameraPosition and cameraEulerAngles currently hold. The static helpers choose
 * which camera to toggle or read by comparing SaveLoad.PERSON_CONTROLLER with "First Person
 * Controller".
 */
using System;
using UnityEngine;

[Serializable]
public partial class CameraChanger : MonoBehaviour
{
    public virtual void changeCameraMain()
    {
        GameObject gobj = GameObject.Find("First Person Controller");
        // Transform.position returns a Vector3 copy, so each axis is changed on the copy and then
        // written back to the transform.
        Vector3 position = gobj.transform.position;
        position.x = SaveLoad.cameraPosition.x;
        gobj.transform.position = position;
        position = gobj.transform.position;
        position.y = SaveLoad.cameraPosition.y;
        gobj.transform.position = position;
        position = gobj.transform.position;
        position.z = SaveLoad.cameraPosition.z;
        gobj.transform.position = position;
        // The rotation is restored as Euler angles, one axis at a time, in the same way as the
        // position.
        Vector3 eulerAngles = gobj.transform.eulerAngles;
        eulerAngles.x = SaveLoad.cameraEulerAngles.x;
        gobj.transform.eulerAngles = eulerAngles;
        eulerAngles = gobj.transform.eulerAngles;
        eulerAngles.y = SaveLoad.cameraEulerAngles.y;
        gobj.transform.eulerAngles = eulerAngles;
        eulerAngles = gobj.transform.eulerAngles;
        eulerAngles.z = SaveLoad.cameraEulerAngles.z;
        gobj.transform.eulerAngles = eulerAngles;
        CameraChanger.setCameraEnabled(true);
        this.setCameraComponentEnabled(true);
    }

    public virtual void changeCameraOther()
    {
        GameObject gobj = GameObject.Find("First Person Controller");
        // The pose is saved before the controller is moved away below. Otherwise the stored x
        // would be the far-off value, and changeCameraMain would restore it.
        SaveLoad.cameraPosition.x = gobj.transform.position.x;
        SaveLoad.cameraPosition.y = gobj.transform.position.y;
        SaveLoad.cameraPosition.z = gobj.transform.position.z;
        SaveLoad.cameraEulerAngles.x = gobj.transform.eulerAngles.x;
        SaveLoad.cameraEulerAngles.y = gobj.transform.eulerAngles.y;
        SaveLoad.cameraEulerAngles.z = gobj.transform.eulerAngles.z;
        CameraChanger.setCameraEnabled(false);
        this.setCameraComponentEnabled(false);
        Vector3 position = gobj.transform.position;
        // While the other view is active, the controller is parked far along x. changeCameraMain
        // brings it back from the saved x.
        position.x = -99999999;
        gobj.transform.position = position;
    }

    public static void setCameraEnabled(bool enable)
    {
        // PERSON_CONTROLLER is "First Person Controller", so only "Main Camera" is ever toggled
        // and the else branch never runs.
        if (SaveLoad.PERSON_CONTROLLER == "First Person Controller")
        {
            GameObject.Find("Main Camera").camera.enabled = enable;
        }
        else
        {
            GameObject.Find("3rd Person Controller").camera.enabled = enable;
        }
    }

    /// <summary>
    /// Reads the enabled state of the same camera that setCameraEnabled toggles, and returns false
    /// only when that camera is disabled.
    /// </summary>
    public static bool getCameraEnabled()
    {
        bool result = false;
        if (SaveLoad.PERSON_CONTROLLER == "First Person Controller")
        {
            result = GameObject.Find("Main Camera").camera.enabled;
        }
        else
        {
            result = GameObject.Find("3rd Person Controller").camera.enabled;
        }
        return result;
    }

    public virtual void Main()
    {
    }
}
