using UnityEngine;

public partial class CameraChanger
{
    /// <summary>
    /// Turns the scripts on "Main Camera" (such as a mouse look) on or off together with the camera,
    /// so they do not act while another camera shows.
    /// </summary>
    public virtual void setCameraComponentEnabled(bool enable)
    {
        foreach (Component component in GameObject.Find("Main Camera").GetComponents(typeof(MonoBehaviour)))
        {
            ((MonoBehaviour)component).enabled = enable;
        }
    }
}
