using UnityEngine;

public partial class CameraChanger
{
    /// <summary>
    /// Turns the scripts on "Main Camera" (the first-person controller's mouse look) on or off with
    /// the camera, so the view does not follow the mouse while another camera shows.
    /// </summary>
    public virtual void setCameraComponentEnabled(bool enable)
    {
        foreach (Component component in GameObject.Find("Main Camera").GetComponents(typeof(MonoBehaviour)))
        {
            ((MonoBehaviour)component).enabled = enable;
        }
    }
}
