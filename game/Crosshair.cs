/*
 * Draws the crosshair texture at the centre of the screen whenever CameraChanger.getCameraEnabled
 * reports that the player camera is on.
 */
using System;
using UnityEngine;

[Serializable]
public class Crosshair : MonoBehaviour
{
    public Texture2D crosshairImg;
    public Rect position;

    public virtual void Start()
    {
        // The centre is computed once, using integer division. For example, an 800-wide screen and
        // a 33-wide texture give x = (800 - 33) / 2 = 383.
        this.position = new Rect((Screen.width - this.crosshairImg.width) / 2, (Screen.height - this.crosshairImg.height) / 2, this.crosshairImg.width, this.crosshairImg.height);
    }

    public virtual void OnGUI()
    {
        if (CameraChanger.getCameraEnabled())
        {
            GUI.DrawTexture(this.position, this.crosshairImg);
        }
    }

    public virtual void Main()
    {
    }
}
