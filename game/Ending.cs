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
        // Replay appears only while this object's renderer is visible, so hiding the ending text
        // also hides the button.
        bool enabled = this.renderer.enabled;
        if (enabled)
        {
            // The button is a 100 by 50 box inset 10 pixels from the bottom-right corner.
            bool flag = GUI.Button(new Rect((float)(Screen.width - 110), (float)(Screen.height - 60), 100f, 50f), "Replay");
            if (flag)
            {
                Application.LoadLevel("MenuTitle");
            }
        }
    }

    public virtual void Main()
    {
    }
}
