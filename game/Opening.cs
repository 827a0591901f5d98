/*
 * Colors the opening text blue and fills it from SaveLoad. While the title camera's x is from
 * 10000 up to but not including 20000, it shows a PLAY button that loads GameMain, then a cycling
 * Loading label.
 */
using UnityEngine;

using System;

[Serializable]
public class Opening : MonoBehaviour
{
    private bool isLoading;
    private int cnt = 0;

    public Opening()
    {
    }

    public virtual void Start()
    {
        GameObject.Find("TextOpening").renderer.material.color = Color.blue;
        ((TextMesh)GameObject.Find("TextOpening").GetComponent(typeof(TextMesh))).text = SaveLoad.OPENING_TEXT;
    }

    public virtual void OnGUI()
    {
        if (GameObject.Find("CameraTitle").transform.position.x<10000)
            return;
        if (!(GameObject.Find("CameraTitle").transform.position.x<20000))
            return;

        if (isLoading)
        {
            // Counts OnGUI calls: cnt 1 shows one dot, 2 and 3 show two, and 4 shows three and
            // resets to 0, so the label cycles every four calls.
            cnt+=1;
            var str = "Loading.";
            if (cnt < 2) str = "Loading.";
            else if (cnt < 4) str = "Loading..";
            else { str = "Loading..."; cnt = 0; }
            GUI.Label(new Rect(Screen.width / 2, Screen.height / 2, 400, 70), str);
        }
        else
        if (GUI.Button(new Rect(Screen.width-110, Screen.height-60, 100, 50), "PLAY"))
        {
            isLoading = true;
            Application.LoadLevel("GameMain");
        }
    }

    public virtual void Main()
    {
    }

}
