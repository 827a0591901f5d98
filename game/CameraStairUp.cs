/*
 * While the CameraStairUp camera is enabled, each frame shows the STAIR_ARU message and a
 * full-width Return button along the bottom of the screen. Pressing it stores USE_ITEM in item3,
 * clears the item selection, goes back to the main view and destroys GOStairUp.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraStairUp : MonoBehaviour
{
    public virtual void OnGUI()
    {
        if (GameObject.Find("CameraStairUp").camera.enabled)
        {
            if (GUI.Button(new Rect(0f, Screen.height - 30, Screen.width, 30f), "Return"))
            {
                SaveLoad.item3 = SaveLoad.USE_ITEM;
                SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";
                ((AboutItem)GameObject.Find("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem();
                ((CameraChanger)GameObject.Find("First Person Controller").GetComponent(typeof(CameraChanger))).changeCameraMain();
                UnityEngine.Object.Destroy(GameObject.Find("GOStairUp"));
            }
        }
    }

    public virtual void Update()
    {
        if (GameObject.Find("CameraStairUp").camera.enabled)
        {
            Msg.setMsg(SaveLoad.STAIR_ARU);
        }
    }

    public virtual void Main()
    {
    }
}
