/*
 * Colours this object yellow. While its renderer is enabled, shows a Replay button that loads the
 * MenuTitle scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Ending : MonoBehaviour
{
    public virtual void Start()
    {
        this.renderer.material.color = Color.yellow;
    }

    public virtual void OnGUI()
    {
        if (this.renderer.enabled)
        {
            // The 100x50 button sits 10 pixels in from the right and bottom edges.
            if (GUI.Button(new Rect(Screen.width - 110, Screen.height - 60, 100f, 50f), "Replay"))
            {
                Application.LoadLevel("MenuTitle");
            }
        }
    }

    public virtual void Main()
    {
    }
}
