/*
 * Turns invisible trigger volumes into item highlights, hint objects, messages and scene changes
 * as the player walks through the map. Unity calls OnTriggerEnter and OnTriggerExit on this
 * component, and the public flags set in the inspector choose which reaction a spot has. Both
 * handlers reach other scene objects by exact name with GameObject.Find, so renaming a light or
 * text object silently breaks its spot. Shared progress lives in SaveLoad static fields: item3 and
 * item5 gate the stair and cave reactions, and two look flags are written here. Exit mostly undoes
 * what entry turned on, but only for the flags it checks.
 */
using UnityEngine;

using System;

/// <summary>
/// Trigger behaviour for one map spot. Each flag picks one reaction. Because the checks form an
/// else-if chain, only the first true flag is acted on, so each spot should set just one.
/// </summary>
[Serializable]
public class ItemObject : MonoBehaviour
{
    /// <summary>
    /// Entering a spot with this flag loads the GameOver scene at once, so no later reaction of
    /// this object runs.
    /// </summary>
    public bool isGOGameOverCollider;
    /// <summary>
    /// The cave pair works as an entrance and exit: the Off spot swaps to the cave point light, the
    /// On spot swaps back to the flashlight.
    /// </summary>
    public bool isGOCaveLightOff;
    public bool isGOCaveLightOn;
    public bool isSickle;
    public bool isBar;
    public bool isRadio;
    public bool isBox;
    public bool isFlashlight;
    public bool isMemoDrum;
    public bool isDryCell;
    public bool isKey;
    public bool isCaveDoor;
    public bool isNet;
    /// <summary>
    /// The four House2Pass flags each reveal one object of the same name, and only while the player
    /// stands inside the spot.
    /// </summary>
    public bool isHouse2Pass1000;
    public bool isHouse2Pass100;
    public bool isHouse2Pass10;
    public bool isHouse2Pass1;
    public bool isBinoclars;
    public bool isBoxWood1;
    public bool isBattery;
    /// <summary>
    /// The stair reaction is active only while item3 differs from SaveLoad.USE_ITEM; once it
    /// matches, both entering and leaving this spot do nothing.
    /// </summary>
    public bool isStairUp;
    public bool isKusa;
    /// <summary>
    /// Besides showing text, this spot records SaveLoad.lookSougenPass for other code to read.
    /// </summary>
    public bool isBoxPasss;
    public bool isPalmCube;
    public bool isDirectionSign;

    public ItemObject()
    {
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// Each branch calls GameObject.Find on every entry, so the named object must exist and carry
    /// the used component, or the access after Find fails.
    /// </summary>
    public virtual void OnTriggerEnter(Collider hit)
    {
        // Every branch reacts only to the object named "First Person Controller", so other
        // colliders entering the trigger do nothing.
        if (isGOGameOverCollider && hit.collider.name == "First Person Controller")
            Application.LoadLevel("GameOver");
        else
        if (isGOCaveLightOff && hit.collider.name == "First Person Controller")
        {
            // Item5 equal to 9999 lets the player into the dark cave with the point light on. Any
            // other value pushes the player back to a fixed spot with a message.
            if (SaveLoad.item5 == SaveLoad.USE_ITEM)
            {
                // Only the cave swap happens here; nothing stores that the player is in the cave,
                // so the matching On spot is needed to restore the lights.
                GameObject.Find("flashlight").light.enabled = false;
                GameObject.Find("ZZZPoint light").light.enabled = true;
            }
            else
            {
                // The controller is moved to fixed world coordinates wherever it entered the spot,
                // and the message explains why it got no further.
                GameObject.Find("First Person Controller").transform.position = new Vector3(1372, 32, 607.2405f);
                Msg.setMsg(SaveLoad.NOTHING_SEEN);
            }
        }
        else
        if (isGOCaveLightOn && hit.collider.name == "First Person Controller")
        {
            // Undoes the cave-off swap: the flashlight comes back on and the cave point light goes
            // off.
            GameObject.Find("flashlight").light.enabled = true;
            GameObject.Find("ZZZPoint light").light.enabled = false;
        }
        else
        if (isSickle && hit.collider.name == "First Person Controller")
        {
            // The item highlights follow one pattern: entry enables a light named after the item,
            // and the matching exit branch disables the same light.
            GameObject.Find("LightSickle").light.enabled = true;
        }
        else
        if (isBar && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightBar").light.enabled = true;
        }
        else
        if (isRadio && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightRadio").light.enabled = true;
        }
        else
        if (isBox && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightBox").light.enabled = true;
        }
        else
        if (isFlashlight && hit.collider.name == "First Person Controller")
        {
            // This highlight light is a separate object from the "flashlight" light swapped by the
            // cave spots.
            GameObject.Find("Lightflashlight").light.enabled = true;
        }
        else
        if (isMemoDrum && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightMemoDrum").light.enabled = true;
        }
        else
        if (isDryCell && hit.collider.name == "First Person Controller")
        {
            // The DryCell flag lights the object named LightBag; exit turns off that same object.
            GameObject.Find("LightBag").light.enabled = true;
        }
        else
        if (isKey && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightKey").light.enabled = true;
        }
        else
        if (isNet && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightNet").light.enabled = true;
        }
        else
        if (isHouse2Pass1000 && hit.collider.name == "First Person Controller")
        {
            // The four House2Pass spots each show one object on entry and hide it again on exit.
            GameObject.Find("House2Pass1000").renderer.enabled = true;
        }
        else
        if (isHouse2Pass100 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("House2Pass100").renderer.enabled = true;
        }
        else
        if (isHouse2Pass10 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("House2Pass10").renderer.enabled = true;
        }
        else
        if (isHouse2Pass1 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("House2Pass1").renderer.enabled = true;
        }
        else
        if (isBinoclars && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightBinoclars").light.enabled = true;
        }
        else
        if (isBoxWood1 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightBoxWood1").light.enabled = true;
        }
        else
        if (isBattery && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightBattery").light.enabled = true;
        }
        else
        if (isStairUp && hit.collider.name == "First Person Controller" && SaveLoad.item3 != SaveLoad.USE_ITEM)
        {
            GameObject.Find("LightStairUp").light.enabled = true;
            // The light object's collider is enabled as well, so it takes part in collisions only
            // while the player is in the spot.
            GameObject.Find("LightStairUp").collider.enabled = true;
            // The message and the getItem sound play on each entry, not just the first.
            Msg.setMsg(SaveLoad.TOO_FAR);
            GameObject.Find("getItem").audio.Play();
        }
        else
        if (isKusa && hit.collider.name == "First Person Controller" && SaveLoad.item3 != SaveLoad.USE_ITEM)
            Msg.setMsg(SaveLoad.IKIDOMARI);
        else
        if (isBoxPasss && hit.collider.name == "First Person Controller")
        {
            // The flag stays true after leaving. Only the shown text is hidden again on exit.
            SaveLoad.lookSougenPass = true;
            GameObject.Find("TextBoxPasss").renderer.enabled = true;
        }
        else
        if (isPalmCube && hit.collider.name == "First Person Controller")
        {
            // Like the box spot, this flag stays set for the rest of the session.
            SaveLoad.lookPalmCube = true;
            // Entry shows the message through Msg.setMsg, which restarts its 15 second timer.
            Msg.setMsg("!!!");
        }
        else
        if (isDirectionSign && hit.collider.name == "First Person Controller")
            Msg.setMsg(SaveLoad.DIRECTION_SIGN);
    }

    /// <summary>
    /// Reverses the highlight set on entry. The cave light spots, grass, palm cube and sign spots
    /// have no exit reaction, so their effects remain.
    /// </summary>
    public virtual void OnTriggerExit(Collider hit)
    {
        // The game-over spot has already loaded another scene, so leaving it needs no handling.
        if (isGOGameOverCollider && hit.collider.name == "First Person Controller")
            return;
        // Leaving checks the same flags in the same order as entry, so a spot with several flags
        // still reverses only the one branch that entry acted on.
        if (isSickle && hit.collider.name == "First Person Controller")
            GameObject.Find("LightSickle").light.enabled = false;
        else
        if (isBar && hit.collider.name == "First Person Controller")
            GameObject.Find("LightBar").light.enabled = false;
        else
        if (isRadio && hit.collider.name == "First Person Controller")
            GameObject.Find("LightRadio").light.enabled = false;
        else
        if (isBox && hit.collider.name == "First Person Controller")
            GameObject.Find("LightBox").light.enabled = false;
        else
        if (isFlashlight && hit.collider.name == "First Person Controller")
            GameObject.Find("Lightflashlight").light.enabled = false;
        else
        if (isMemoDrum && hit.collider.name == "First Person Controller")
            GameObject.Find("LightMemoDrum").light.enabled = false;
        else
        if (isDryCell && hit.collider.name == "First Person Controller")
            GameObject.Find("LightBag").light.enabled = false;
        else
        if (isKey && hit.collider.name == "First Person Controller")
            GameObject.Find("LightKey").light.enabled = false;
        else
        if (isNet && hit.collider.name == "First Person Controller")
            GameObject.Find("LightNet").light.enabled = false;
        else
        if (isHouse2Pass1000 && hit.collider.name == "First Person Controller")
        {
            // Hiding the renderer again means a code digit is seen only from inside its own spot.
            GameObject.Find("House2Pass1000").renderer.enabled = false;
        }
        else
        if (isHouse2Pass100 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("House2Pass100").renderer.enabled = false;
        }
        else
        if (isHouse2Pass10 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("House2Pass10").renderer.enabled = false;
        }
        else
        if (isHouse2Pass1 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("House2Pass1").renderer.enabled = false;
        }
        else
        if (isBinoclars && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightBinoclars").light.enabled = false;
        }
        else
        if (isBoxWood1 && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightBoxWood1").light.enabled = false;
        }
        else
        if (isBattery && hit.collider.name == "First Person Controller")
        {
            GameObject.Find("LightBattery").light.enabled = false;
        }
        else
        if (isStairUp && hit.collider.name == "First Person Controller" && SaveLoad.item3 != SaveLoad.USE_ITEM)
        {
            // Uses the same item3 test as entry; if item3 becomes USE_ITEM while the player is
            // inside, this branch is skipped and the light and collider stay enabled.
            GameObject.Find("LightStairUp").light.enabled = false;
            GameObject.Find("LightStairUp").collider.enabled = false;
        }
        else
        if (isBoxPasss && hit.collider.name == "First Person Controller")
        {
            // Only the text is hidden; the lookSougenPass flag set on entry stays true.
            GameObject.Find("TextBoxPasss").renderer.enabled = false;
        }
    }

    /// <summary>
    /// Empty, because every reaction happens in the trigger callbacks rather than per frame.
    /// </summary>
    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
