/*
 * Colours TxtError red and, unlike Ending, always shows the bottom-right Replay button, which
 * returns to MenuTitle.
 */
using System;
using UnityEngine;

[Serializable]
public class Error : MonoBehaviour
{
    public virtual void Start()
    {
        GameObject.Find("TxtError").renderer.material.color = Color.red;
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width - 110, Screen.height - 60, 100f, 50f), "Replay"))
        {
            Application.LoadLevel("MenuTitle");
        }
    }

    public virtual void Main()
    {
    }
}
