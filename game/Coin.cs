/*
 * Turns a numbered light on when the object named "First Person Controller" enters this trigger
 * and off when it leaves. Each instance chooses its light through the c1 to c10 flags set in the
 * inspector. The flags are tested in order and only the first true one counts, so an instance with
 * both c2 and c5 set only ever switches LightC2. Colliders with any other name are ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class Coin : MonoBehaviour
{
    /// <summary>
    /// Selects which LightC light this trigger controls. Normally exactly one flag is set per
    /// instance. If none is set, the trigger does nothing.
    /// </summary>
    public bool c1;
    public bool c2;
    public bool c3;
    public bool c4;
    public bool c5;
    public bool c6;
    public bool c7;
    public bool c8;
    public bool c9;
    public bool c10;

    public virtual void OnTriggerEnter(Collider hit)
    {
        // The name is read from hit.collider, the Collider that entered. It must match exactly for
        // anything to happen.
        if (this.c1 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC1").light.enabled = true;
        }
        else if (this.c2 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC2").light.enabled = true;
        }
        else if (this.c3 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC3").light.enabled = true;
        }
        else if (this.c4 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC4").light.enabled = true;
        }
        else if (this.c5 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC5").light.enabled = true;
        }
        else if (this.c6 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC6").light.enabled = true;
        }
        else if (this.c7 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC7").light.enabled = true;
        }
        else if (this.c8 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC8").light.enabled = true;
        }
        else if (this.c9 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC9").light.enabled = true;
        }
        else if (this.c10 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC10").light.enabled = true;
        }
    }

    public virtual void OnTriggerExit(Collider hit)
    {
        // Exit uses the same flag order as enter, so the light switched off is the one switched
        // on, as long as the flags do not change while the player is inside.
        if (this.c1 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC1").light.enabled = false;
        }
        else if (this.c2 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC2").light.enabled = false;
        }
        else if (this.c3 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC3").light.enabled = false;
        }
        else if (this.c4 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC4").light.enabled = false;
        }
        else if (this.c5 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC5").light.enabled = false;
        }
        else if (this.c6 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC6").light.enabled = false;
        }
        else if (this.c7 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC7").light.enabled = false;
        }
        else if (this.c8 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC8").light.enabled = false;
        }
        else if (this.c9 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC9").light.enabled = false;
        }
        else if (this.c10 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightC10").light.enabled = false;
        }
    }

    /// <summary>
    /// Empty per-frame hook.
    /// </summary>
    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
