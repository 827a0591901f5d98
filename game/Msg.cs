/*
 * Shows a message in a text area at the bottom of the screen for 15 seconds after setMsg, then
 * moves it 1000 pixels below the screen; the text can be edited while it is shown.
 */
using UnityEngine;

using System;

[Serializable]
public class Msg : MonoBehaviour
{
    public Msg()
    {
    }

    [NonSerialized]
    private static int bgY = Screen.height+1000;
    [NonSerialized]
    private static string MSG = string.Empty;
    [NonSerialized]
    private static float timer = 15.0F;

    public static void setMsg(string msg)
    {
        timer = 15.0F;
        MSG = msg;
        bgY = Screen.height-60;
    }

    public virtual void OnGUI()
    {
        if (!CameraChanger.getCameraEnabled()) return;

            MSG = GUI.TextArea(new Rect(0, bgY, 350, 60), MSG);
    }

    public virtual void Update()
    {
        if (!(timer <= 0)) timer -= Time.deltaTime;
        if (!(timer >0))
            bgY = Screen.height+1000;
    }

    public virtual void Main()
    {
    }

}
