/// <summary>
/// Drives one scene. Each saved item counter moves through three states: below 1000 means not
/// taken, 1000 means held, 9999 means used on its target. Start rebuilds the scene from those
/// counters, Update turns clicks into state changes, and the two coroutines play the ending.
/// </summary>
[System.Serializable]
public class GameMain : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Awake holds no setup, so all scene restoration waits for Start. Unity calls Start only after
    /// the Awake of every object active at load, so other components have finished their own Awake
    /// before Start reads scene objects by name.
    /// </summary>
    public virtual void Awake()
    {
    }
    
    /// <summary>
    /// Rebuilds the scene from SaveLoad so that a reloaded game looks the same as when it was
    /// saved. Every GameObject.Find here expects its object to still be in the scene; a renamed or
    /// already destroyed object gives null and the next member access throws.
    /// </summary>
    public virtual void Start()
    {
        // A Vector3 taken from transform is a copy, so each changed axis has to be written back to
        // the transform before the next axis is read.
        UnityEngine.Vector3 position = this.gameObject.transform.position;
        // These writes copy SaveLoad.cameraPosition onto the transform of the object this
        // component sits on. Update later casts its click ray from this same transform, so the
        // restored position is also where the first ray starts. The axes are independent, so after
        // the three writes the position equals the saved vector whatever order they come in. For
        // example, a saved (12, 30, 1500) gives exactly (12, 30, 1500).
        position.x = SaveLoad.cameraPosition.x;
        this.gameObject.transform.position = position;
        position = this.gameObject.transform.position;
        position.y = SaveLoad.cameraPosition.y;
        this.gameObject.transform.position = position;
        position = this.gameObject.transform.position;
        position.z = SaveLoad.cameraPosition.z;
        this.gameObject.transform.position = position;
        // The restored angles set the direction of transform.forward. The click ray in Update and
        // the drum push further down in Start both use that direction, so both depend on these
        // angles being written before they run.
        UnityEngine.Vector3 angles = this.gameObject.transform.eulerAngles;
        angles.x = SaveLoad.cameraEulerAngles.x;
        this.gameObject.transform.eulerAngles = angles;
        angles = this.gameObject.transform.eulerAngles;
        angles.y = SaveLoad.cameraEulerAngles.y;
        this.gameObject.transform.eulerAngles = angles;
        angles = this.gameObject.transform.eulerAngles;
        angles.z = SaveLoad.cameraEulerAngles.z;
        this.gameObject.transform.eulerAngles = angles;
        // Values of 1000 and above mean the bar was taken, so its pickup is removed. Only a value
        // above 1000 (used, 9999) also replays the opened door.
        if (SaveLoad.item1 >= SaveLoad.HAS_ITEM) {
            // Unity defers Object.Destroy until the end of the current frame. A destroyed pickup
            // is gone before the first rendered frame, but it can still be found by name for the
            // rest of this Start call. The pickup goes for any counter at or above HAS_ITEM, which
            // covers both the held state and the used state.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemBar"));
            // The stricter test matches only the used state, which the ObjHouse4 branch of Update
            // writes. Example: with item1 equal to HAS_ITEM (bar held, door not yet forced) only
            // the pickup is removed. With item1 equal to USE_ITEM, ObjHouse1Door1 is removed as
            // well and ObjHouse1Door2 is shown, the same two steps Update takes when the bar is
            // applied.
            if (SaveLoad.item1 > SaveLoad.HAS_ITEM) {
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ObjHouse1Door1"));
                // ObjHouse1Door2 is never created or destroyed in this class, only made visible.
                // The opened door appears by turning on its renderer, here on reload and in Update
                // on the first use.
                UnityEngine.GameObject.Find("ObjHouse1Door2").renderer.enabled = true;
            }
        }
        if (SaveLoad.item2 >= SaveLoad.HAS_ITEM) {
            // The battery pickup goes for any held or used value. Holding it is what lets the
            // second radio branch in Update accept it, once item11 is already used.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemBattery"));
            // Only the used state (9999) shows and enables the airship. This matches the radio
            // branch in Update where the battery is used.
            if (SaveLoad.item2 >= SaveLoad.USE_ITEM) {
                // ObjAirShip gets both parts back. The renderer lets the player see it, and the
                // collider lets the click ray in Update hit it and reach the boarding branch that
                // starts the ending.
                UnityEngine.GameObject.Find("ObjAirShip").renderer.enabled = true;
                UnityEngine.GameObject.Find("ObjAirShip").collider.enabled = true;
            }
        }
        if (SaveLoad.item3 >= SaveLoad.HAS_ITEM) {
            // Only the pickup is removed here, and a used item3 is not replayed in Start. Its one
            // later effect is that the grass branch in Update requires item3 to equal USE_ITEM.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemBinoculars"));
        }
        if (SaveLoad.item4 >= SaveLoad.HAS_ITEM) {
            // The box top has only a pickup step in Update, so restoring it means removing its
            // pickup object.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemBoxTop"));
        }
        if (SaveLoad.item5 >= SaveLoad.HAS_ITEM) {
            // The bag stays in the scene but becomes inert. With its collider disabled the click
            // ray passes through to whatever lies behind it, and LightBag is dark. Because the
            // test is >=, the bag stays inert for a used value as well as a held one.
            UnityEngine.GameObject.Find("ObjBagTop").collider.enabled = false;
            UnityEngine.GameObject.Find("LightBag").light.enabled = false;
            // After the bag is used, the slot for item 6 shows the second flashlight texture from
            // Resources.
            if (SaveLoad.item5 == SaveLoad.USE_ITEM) {
                // Resources.Load returns null when no asset exists at that path under a Resources
                // folder, and the cast then gives null. The result goes into the static ITEM_IMG6
                // field, so every later reader of SaveLoad sees the new image. Nothing in this
                // class sets it back.
                SaveLoad.ITEM_IMG6 = (UnityEngine.Texture2D)UnityEngine.Resources.Load("item/flashlight2");
            }
        }
        if (SaveLoad.item6 >= SaveLoad.HAS_ITEM) {
            // The first flashlight pickup is removed for any value at or above HAS_ITEM. Which
            // image stands for item 6 is decided separately, by the bag state above.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemFlashlight1"));
        }
        if (SaveLoad.item7 >= SaveLoad.HAS_ITEM) {
            // Like the bar, the key has two levels. At HAS_ITEM only the pickup goes. Above it,
            // which Update writes when the selected key is used on ObjCaveD6_MATERIAL6,
            // ObjCaveDoor is removed too, so the passage is open again after loading.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemKey"));
            if (SaveLoad.item7 > SaveLoad.HAS_ITEM) {
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ObjCaveDoor"));
            }
        }
        if (SaveLoad.item8 >= SaveLoad.HAS_ITEM) {
            // The memo drum pickup is removed for any value at or above HAS_ITEM. Picking it up is
            // what lets the drum branch in Update run, because that branch requires item8 to equal
            // HAS_ITEM.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemMemoDrum"));
            // Replays the drum push from Update and re-enables the key collider. This must run
            // before any step that could remove ItemKey, because Find would then return null. The
            // force points along this object's forward axis, so it depends on the camera angles
            // restored above.
            if (SaveLoad.item8 == SaveLoad.USE_ITEM) {
                // Both forces go to the same rigidbody and add up to one push. For example, a
                // camera looking level along +z gives (0, 500, 500). With the default force mode
                // they act during the next physics step and do not move the drum at once. Each
                // Find repeats a scene search by name, and both lookups return the same drum.
                UnityEngine.GameObject.Find("ObjDrumBlack").rigidbody.AddForce(this.transform.forward * 500f);
                UnityEngine.GameObject.Find("ObjDrumBlack").rigidbody.AddForce(UnityEngine.Vector3.up * 500f);
                // Switching on the key collider makes the ItemKey pickup branch in Update
                // reachable by the ray again, as the drum branch in Update does right after its
                // push.
                UnityEngine.GameObject.Find("ItemKey").collider.enabled = true;
            }
        }
        if (SaveLoad.item10 >= SaveLoad.HAS_ITEM) {
            // The net reaches USE_ITEM through the water branch of Update. That value also passes
            // this test, so the net pickup stays removed in both states.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemNet"));
        }
        if (SaveLoad.item11 >= SaveLoad.HAS_ITEM) {
            // Item 11 has no pickup branch of its own in Update. It becomes HAS_ITEM only through
            // the water branch, which destroys ItemScrewdriver there, and this line repeats that
            // removal.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemScrewdriver"));
            if (SaveLoad.item11 == SaveLoad.USE_ITEM) {
                // Only y and z of ObjHouse1Parts are replaced, and x keeps whatever the scene
                // gives it. For example, parts at (5, 20, 1490) end at (5, 31.49847, 1507.085).
                UnityEngine.Vector3 partsPosition = UnityEngine.GameObject.Find("ObjHouse1Parts").transform.position;
                // Same target coordinates as in the radio branch of Update, so the parts are
                // placed the same way after a reload.
                partsPosition.y = 31.49847f;
                UnityEngine.GameObject.Find("ObjHouse1Parts").transform.position = partsPosition;
                partsPosition = UnityEngine.GameObject.Find("ObjHouse1Parts").transform.position;
                partsPosition.z = 1507.085f;
                UnityEngine.GameObject.Find("ObjHouse1Parts").transform.position = partsPosition;
            }
        }
        if (SaveLoad.item12 >= SaveLoad.HAS_ITEM) {
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemSickle"));
            // A used sickle means the grass was cut in Update, so ObjKusaTop is destroyed again
            // here. A sickle that is only held removes just its pickup.
            if (SaveLoad.item12 == SaveLoad.USE_ITEM) {
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ObjKusaTop"));
            }
        }
        if (SaveLoad.item13 >= SaveLoad.HAS_ITEM) {
            // Only a counter at or above HAS_ITEM removes the treasure. The revealed state of an
            // untaken treasure is not saved, because only Update turns its renderer on. After a
            // reload the reveal click on ObjPalmTree has to happen again before the pickup works.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemTreasure"));
        }
        // An opened password door or box is saved as a flag and not as an item counter. The opened
        // door and box pieces are hidden in the scene until then.
        if (SaveLoad.openPass2) {
            // openPass2 is only read in this class and never written, so whatever sets it lies
            // outside this class. When it is true, the closed door object is removed and three
            // pieces of the opened door are made visible.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ObjHouse2Door1"));
            UnityEngine.GameObject.Find("ObjHouse1ObjHouse2Door2").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjHouse2ObjHouse2Door2").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjHouseObjHouse2Door2").renderer.enabled = true;
        }
        if (SaveLoad.openPass3) {
            // ObjBoxWood is the object whose click opens the box password screen in Update.
            // Removing it here keeps that screen from opening again, and the branch there also
            // tests openPass3 for the same purpose.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ObjBoxWood"));
            UnityEngine.GameObject.Find("ObjBoxWo").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjBoxWo1").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjBoxWo2").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjBoxWo3").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjBoxWo4").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjBoxWo5").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjBoxWo6").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjBoxWo7").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjBoxWo8").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjBoxWo9").renderer.enabled = true;
            UnityEngine.GameObject.Find("ObjBoxWo10").renderer.enabled = true;
            // The battery can only be clicked once the box is open, because its collider is
            // enabled only here and not at scene start.
            UnityEngine.GameObject.Find("ItemBattery").collider.enabled = true;
            // The ItemBatt pieces are only made visible, and no collider of theirs is touched.
            // Clicks on the battery therefore go through the ItemBattery collider switched on just
            // above.
            UnityEngine.GameObject.Find("ItemBatt").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt1").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt2").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt3").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt4").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt5").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt6").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt7").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt8").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt9").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt10").renderer.enabled = true;
            UnityEngine.GameObject.Find("ItemBatt11").renderer.enabled = true;
        }
        ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("House2Pass1000").GetComponent(typeof(UnityEngine.TextMesh))).text = SaveLoad.pass2_1000;
        ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("House2Pass100").GetComponent(typeof(UnityEngine.TextMesh))).text = SaveLoad.pass2_100;
        ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("House2Pass10").GetComponent(typeof(UnityEngine.TextMesh))).text = SaveLoad.pass2_10;
        ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("House2Pass1").GetComponent(typeof(UnityEngine.TextMesh))).text = SaveLoad.pass2_1;
        // Each digit of the house 2 password shows in its own fixed color, from thousands (red) to
        // units (blue).
        UnityEngine.GameObject.Find("House2Pass1000").renderer.material.color = UnityEngine.Color.red;
        // Reading renderer.material gives each digit its own material instance, so these colors do
        // not spread to other renderers that share the same material asset. The digit texts were
        // set just before from the pass2_1000 to pass2_1 strings kept in SaveLoad.
        UnityEngine.GameObject.Find("House2Pass100").renderer.material.color = UnityEngine.Color.yellow;
        UnityEngine.GameObject.Find("House2Pass10").renderer.material.color = UnityEngine.Color.green;
        UnityEngine.GameObject.Find("House2Pass1").renderer.material.color = UnityEngine.Color.blue;
        ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("TextBoxPasss").GetComponent(typeof(UnityEngine.TextMesh))).text = SaveLoad.pass1;
        // Coins 1 to 9 count as taken only at exactly 1000, the value that Update writes.
        if (SaveLoad.hasCoin1 == SaveLoad.HAS_ITEM) {
            // animTimer2 counts coins with the same equality test, so the coins missing from the
            // scene after a reload are the ones counted on the ending screen.
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemCoin1"));
        }
        if (SaveLoad.hasCoin2 == SaveLoad.HAS_ITEM) {
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemCoin2"));
        }
        if (SaveLoad.hasCoin3 == SaveLoad.HAS_ITEM) {
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemCoin3"));
        }
        if (SaveLoad.hasCoin4 == SaveLoad.HAS_ITEM) {
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemCoin4"));
        }
        if (SaveLoad.hasCoin5 == SaveLoad.HAS_ITEM) {
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemCoin5"));
        }
        if (SaveLoad.hasCoin6 == SaveLoad.HAS_ITEM) {
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemCoin6"));
        }
        if (SaveLoad.hasCoin7 == SaveLoad.HAS_ITEM) {
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemCoin7"));
        }
        if (SaveLoad.hasCoin8 == SaveLoad.HAS_ITEM) {
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemCoin8"));
        }
        if (SaveLoad.hasCoin9 == SaveLoad.HAS_ITEM) {
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemCoin9"));
        }
        // Any value other than zero removes coin 10.
        if (SaveLoad.hasCoin10 != 0) {
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemCoin10"));
        }
    }
    
    /// <summary>
    /// Handles cursor lock and the inventory key every frame, then casts one ray along the camera
    /// forward axis. A left click acts on whatever the ray hits. The first branch that matches
    /// wins, so when two branches share an object name, the more specific branch has to stay
    /// earlier.
    /// </summary>
    public virtual void Update()
    {
        // A click locks the cursor only while the main camera is active and the pointer is not
        // over the item button. Without the item-button check, a click on the button would grab
        // the cursor instead.
        if (UnityEngine.Input.GetMouseButton(0) && !UnityEngine.Screen.lockCursor && CameraChanger.getCameraEnabled() && !((GameMainAboutItemBtn)this.GetComponent(typeof(GameMainAboutItemBtn))).isItemBtnPosition()) {
            // GetMouseButton is true on every frame the button is held, and the !Screen.lockCursor
            // test limits this branch to the first such frame. Setting lockCursor locks and hides
            // the pointer. Because of the else, the inventory key is checked only on frames where
            // this lock did not happen. A press of i in the same frame as the locking click is
            // ignored.
            UnityEngine.Screen.lockCursor = true;
        } else {
            // The inventory opens only when the cursor is locked and the ending has not started,
            // so it cannot open over the airship ending.
            if (UnityEngine.Input.GetKey("i") && UnityEngine.Screen.lockCursor && !SaveLoad.isEnding) {
                // GetKey stays true while i is held, but this first pass sets lockCursor to false.
                // The test then fails on the following frames, so the panel opens once per lock.
                // The steps free the pointer, switch cameras through the CameraChanger on this
                // object, then ask the PrefabScript on GOAboutItem to show the item panel.
                UnityEngine.Screen.lockCursor = false;
                ((CameraChanger)this.GetComponent(typeof(CameraChanger))).changeCameraOther();
                ((PrefabScript)UnityEngine.GameObject.Find("GOAboutItem").GetComponent(typeof(PrefabScript))).setGOAboutItem();
                UnityEngine.GameObject.Find("kachi").audio.Play();
            }
        }
        UnityEngine.RaycastHit hit;
        // The ray is cast every frame, but it only takes effect when the mouse is pressed down.
        if (UnityEngine.Physics.Raycast(this.transform.position, this.transform.forward, out hit)) {
            // Every branch compares this name with exact, case-sensitive strings, so renaming a
            // scene object quietly turns its branch off. Many branches then look the object up
            // again with GameObject.Find instead of using obj. Find only returns active objects,
            // so it returns null for one that has been deactivated.
            UnityEngine.GameObject obj = hit.collider.gameObject;
            // GetMouseButtonDown is true only on the frame the press starts. Nothing here tests
            // lockCursor, so the same press that locked the cursor above in this frame also acts
            // on the hit object. The item button test repeats the one above, so a click on that
            // button never counts as a click in the world.
            if (UnityEngine.Input.GetMouseButtonDown(0) && !((GameMainAboutItemBtn)this.GetComponent(typeof(GameMainAboutItemBtn))).isItemBtnPosition()) {
                // Every pickup and use needs a hit closer than 1 unit. A distance of exactly 1 is
                // rejected. The "< 1000" check stops a second pickup of the same item.
                if (obj.name == "ItemBar" && !(hit.distance >= 1f) && SaveLoad.item1 < SaveLoad.HAS_ITEM) {
                    // Writing HAS_ITEM makes the < HAS_ITEM guard fail from now on. This branch
                    // cannot award the bar again, even while the destroyed object is still present
                    // until the end of the frame.
                    SaveLoad.item1 = SaveLoad.HAS_ITEM;
                    Msg.setMsg(SaveLoad.ITEM_GET1);
                    UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemBar"));
                    UnityEngine.GameObject.Find("getItem").audio.Play();
                } else {
                    if (obj.name == "ItemBattery" && !(hit.distance >= 1f) && SaveLoad.item2 < SaveLoad.HAS_ITEM) {
                        // Setting item2 to HAS_ITEM is one of the three conditions of the second
                        // radio branch. The other two are item11 already at USE_ITEM and the
                        // battery selected in the item panel.
                        SaveLoad.item2 = SaveLoad.HAS_ITEM;
                        UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemBattery"));
                        Msg.setMsg(SaveLoad.ITEM_GET2);
                        UnityEngine.GameObject.Find("getItem").audio.Play();
                    } else {
                        if (obj.name == "ItemBinoculars" && !(hit.distance >= 1f) && SaveLoad.item3 < SaveLoad.HAS_ITEM) {
                            // Holding the binoculars is the precondition of the stair branch
                            // further down, which needs item3 to equal HAS_ITEM and the binoculars
                            // selected.
                            SaveLoad.item3 = SaveLoad.HAS_ITEM;
                            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemBinoculars"));
                            Msg.setMsg(SaveLoad.ITEM_GET3);
                            UnityEngine.GameObject.Find("getItem").audio.Play();
                        } else {
                            if (obj.name == "ItemBoxTop" && !(hit.distance >= 1f) && SaveLoad.item4 < SaveLoad.HAS_ITEM) {
                                SaveLoad.item4 = SaveLoad.HAS_ITEM;
                                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemBoxTop"));
                                Msg.setMsg(SaveLoad.ITEM_GET4);
                                UnityEngine.GameObject.Find("getItem").audio.Play();
                            } else {
                                // The bag is not destroyed. Its collider and light are switched
                                // off so the ray passes through it, and Start does the same after
                                // a reload.
                                if (obj.name == "ObjBagTop" && !(hit.distance >= 1f) && SaveLoad.item5 < SaveLoad.HAS_ITEM) {
                                    SaveLoad.item5 = SaveLoad.HAS_ITEM;
                                    UnityEngine.GameObject.Find("ObjBagTop").collider.enabled = false;
                                    UnityEngine.GameObject.Find("LightBag").light.enabled = false;
                                    Msg.setMsg(SaveLoad.ITEM_GET5);
                                    UnityEngine.GameObject.Find("getItem").audio.Play();
                                } else {
                                    if (obj.name == "ItemFlashlight1" && !(hit.distance >= 1f) && SaveLoad.item6 < SaveLoad.HAS_ITEM) {
                                        // item6 only marks the flashlight as held. The image shown
                                        // for it comes from ITEM_IMG6, which Start may have
                                        // replaced for a used bag.
                                        SaveLoad.item6 = SaveLoad.HAS_ITEM;
                                        UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemFlashlight1"));
                                        Msg.setMsg(SaveLoad.ITEM_GET6);
                                        UnityEngine.GameObject.Find("getItem").audio.Play();
                                    } else {
                                        if (obj.name == "ItemKey" && !(hit.distance >= 1f) && SaveLoad.item7 < SaveLoad.HAS_ITEM) {
                                            // This branch is reachable only while ItemKey has an
                                            // enabled collider, which the drum branch below
                                            // switches on along with LightKey. After pickup the
                                            // key waits at HAS_ITEM until it is used on the cave
                                            // door.
                                            SaveLoad.item7 = SaveLoad.HAS_ITEM;
                                            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemKey"));
                                            Msg.setMsg(SaveLoad.ITEM_GET7);
                                            UnityEngine.GameObject.Find("getItem").audio.Play();
                                        } else {
                                            if (obj.name == "ItemMemoDrum" && !(hit.distance >= 1f) && SaveLoad.item8 < SaveLoad.HAS_ITEM) {
                                                // Taking the memo moves item8 to HAS_ITEM, the one
                                                // value at which the drum branch below pushes
                                                // ObjDrumBlack.
                                                SaveLoad.item8 = SaveLoad.HAS_ITEM;
                                                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemMemoDrum"));
                                                Msg.setMsg(SaveLoad.ITEM_GET8);
                                                UnityEngine.GameObject.Find("getItem").audio.Play();
                                            } else {
                                                if (obj.name == "ItemNet" && !(hit.distance >= 1f) && SaveLoad.item10 < SaveLoad.HAS_ITEM) {
                                                    // The net is the item that the water branch right
                                                    // below expects to be selected, so holding it is the
                                                    // first step toward item 11.
                                                    SaveLoad.item10 = SaveLoad.HAS_ITEM;
                                                    UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemNet"));
                                                    Msg.setMsg(SaveLoad.ITEM_GET10);
                                                    UnityEngine.GameObject.Find("getItem").audio.Play();
                                                } else {
                                                    // This branch is tested before the later water
                                                    // branch that only shows a hint, so with the item
                                                    // named ITEM_NAME10 selected the player gets the
                                                    // screwdriver instead of the hint. It marks item10
                                                    // as used (9999) and item11 as held (1000) in one
                                                    // step.
                                                    if (obj.name == "ZZZWater Ike Nighttime Simple Water" && !(hit.distance >= 1f) && SaveLoad.item11 < SaveLoad.HAS_ITEM && SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME10) {
                                                        // The test checks only the selection, not item10
                                                        // itself, and the item11 guard keeps it from running
                                                        // twice. Worked case: before the click item10 is
                                                        // HAS_ITEM and item11 is below it. After the click
                                                        // item10 is USE_ITEM and item11 is HAS_ITEM, so on
                                                        // reload Start removes both ItemNet and
                                                        // ItemScrewdriver.
                                                        SaveLoad.item10 = SaveLoad.USE_ITEM;
                                                        SaveLoad.item11 = SaveLoad.HAS_ITEM;
                                                        // Every use branch writes this same literal and then
                                                        // calls setNoItem on the AboutItem component of
                                                        // GOAboutItem. The stored selection and the item
                                                        // panel are cleared together, and every comparison
                                                        // with an ITEM_NAME value fails until the player
                                                        // selects again.
                                                        SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";
                                                        ((AboutItem)UnityEngine.GameObject.Find("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem();
                                                        UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemScrewdriver"));
                                                        Msg.setMsg(SaveLoad.ITEM_GET11);
                                                        UnityEngine.GameObject.Find("getItem").audio.Play();
                                                    } else {
                                                        if (obj.name == "ItemSickle" && !(hit.distance >= 1f) && SaveLoad.item12 < SaveLoad.HAS_ITEM) {
                                                            // The sickle stays at HAS_ITEM until the grass
                                                            // branch below uses it, and that branch also needs
                                                            // item3 at USE_ITEM.
                                                            SaveLoad.item12 = SaveLoad.HAS_ITEM;
                                                            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemSickle"));
                                                            Msg.setMsg(SaveLoad.ITEM_GET12);
                                                            UnityEngine.GameObject.Find("getItem").audio.Play();
                                                        } else {
                                                            // The treasure can be picked up only after its
                                                            // renderer was turned on by the later palm tree
                                                            // branch. Both branches use ObjPalmTree, so this one
                                                            // has to come first or a second click would only
                                                            // repeat the reveal.
                                                            if (obj.name == "ObjPalmTree" && !(hit.distance >= 1f) && SaveLoad.item13 < SaveLoad.HAS_ITEM && UnityEngine.GameObject.Find("ItemTreasure").renderer.enabled) {
                                                                // No branch moves item13 past HAS_ITEM, so the
                                                                // treasure stays held from here on. animTimer2 tests
                                                                // for exactly HAS_ITEM to choose the Perfect End
                                                                // text.
                                                                SaveLoad.item13 = SaveLoad.HAS_ITEM;
                                                                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ItemTreasure"));
                                                                Msg.setMsg(SaveLoad.ITEM_GET13);
                                                                UnityEngine.GameObject.Find("getItem").audio.Play();
                                                            } else {
                                                                // The bar works on the door only while it is held
                                                                // (1000) and selected. Each use clears the selection
                                                                // and the item panel so the used item cannot be
                                                                // applied again.
                                                                if (obj.name == "ObjHouse4" && !(hit.distance >= 1f) && SaveLoad.item1 == SaveLoad.HAS_ITEM && SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME1) {
                                                                    // A held bar that is not selected, or a bar already
                                                                    // used, fails this test and falls to the message
                                                                    // branch right below.
                                                                    SaveLoad.item1 = SaveLoad.USE_ITEM;
                                                                    SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";
                                                                    ((AboutItem)UnityEngine.GameObject.Find("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem();
                                                                    UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ObjHouse1Door1"));
                                                                    UnityEngine.GameObject.Find("ObjHouse1Door2").renderer.enabled = true;
                                                                    Msg.setMsg("!!!");
                                                                    UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                } else {
                                                                    // Any other click on ObjHouse4 falls through to here
                                                                    // and only shows a message.
                                                                    if (obj.name == "ObjHouse4" && !(hit.distance >= 1f)) {
                                                                        // Example: with item1 already at USE_ITEM and the
                                                                        // door open, a close click on ObjHouse4 still lands
                                                                        // here and shows DOOR_BROKEN every time.
                                                                        Msg.setMsg(SaveLoad.DOOR_BROKEN);
                                                                    } else {
                                                                        // The radio branches are ordered by progress: fix it
                                                                        // with item 11, then power it with item 2, then
                                                                        // repeat the rescue call. The plain message branches
                                                                        // come last. Moving a message branch up would hide a
                                                                        // use branch.
                                                                        if (obj.name == "GORadio" && !(hit.distance >= 1f) && SaveLoad.item11 == SaveLoad.HAS_ITEM && SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME11) {
                                                                            // On success the player is still shown
                                                                            // BATTERY_NECESSARY, because the radio now needs
                                                                            // power. item11 at USE_ITEM is the value that the
                                                                            // next radio branches test.
                                                                            SaveLoad.item11 = SaveLoad.USE_ITEM;
                                                                            SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";
                                                                            ((AboutItem)UnityEngine.GameObject.Find("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem();
                                                                            // These coordinates are written in two places, here
                                                                            // and in Start. Changing one without the other makes
                                                                            // the parts appear somewhere else after a reload.
                                                                            UnityEngine.Vector3 partsPosition = UnityEngine.GameObject.Find("ObjHouse1Parts").transform.position;
                                                                            partsPosition.y = 31.49847f;
                                                                            UnityEngine.GameObject.Find("ObjHouse1Parts").transform.position = partsPosition;
                                                                            partsPosition = UnityEngine.GameObject.Find("ObjHouse1Parts").transform.position;
                                                                            partsPosition.z = 1507.085f;
                                                                            UnityEngine.GameObject.Find("ObjHouse1Parts").transform.position = partsPosition;
                                                                            Msg.setMsg(SaveLoad.BATTERY_NECESSARY);
                                                                            UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                        } else {
                                                                            if (obj.name == "GORadio" && !(hit.distance >= 1f) && SaveLoad.item11 == SaveLoad.USE_ITEM && SaveLoad.item2 == SaveLoad.HAS_ITEM && SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME2) {
                                                                                // Three conditions must hold at once: item11 used,
                                                                                // battery held and battery selected. This is where
                                                                                // the airship becomes visible and clickable, so
                                                                                // boarding and the ending are possible only after
                                                                                // this step.
                                                                                SaveLoad.item2 = SaveLoad.USE_ITEM;
                                                                                SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";
                                                                                ((AboutItem)UnityEngine.GameObject.Find("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem();
                                                                                UnityEngine.GameObject.Find("ObjAirShip").renderer.enabled = true;
                                                                                UnityEngine.GameObject.Find("ObjAirShip").collider.enabled = true;
                                                                                UnityEngine.GameObject.Find("alert2").audio.Play();
                                                                                Msg.setMsg(SaveLoad.GO_RESCUE);
                                                                            } else {
                                                                                // After the battery is used, later clicks repeat
                                                                                // only the alert and the message. They do not touch
                                                                                // the airship again.
                                                                                if (obj.name == "GORadio" && !(hit.distance >= 1f) && SaveLoad.item2 == SaveLoad.USE_ITEM) {
                                                                                    UnityEngine.GameObject.Find("alert2").audio.Play();
                                                                                    Msg.setMsg(SaveLoad.GO_RESCUE);
                                                                                } else {
                                                                                    if (obj.name == "GORadio" && !(hit.distance >= 1f) && SaveLoad.item11 == SaveLoad.USE_ITEM) {
                                                                                        // Example: item11 is USE_ITEM and item2 is HAS_ITEM,
                                                                                        // but the net is selected instead of the battery.
                                                                                        // The second radio branch fails on the selection,
                                                                                        // the third fails because item2 is not USE_ITEM, and
                                                                                        // the click lands here.
                                                                                        Msg.setMsg(SaveLoad.BATTERY_NECESSARY);
                                                                                    } else {
                                                                                        // Any item11 value below 9999 reaches here,
                                                                                        // including when item 11 is held but was not
                                                                                        // selected.
                                                                                        if (obj.name == "GORadio" && !(hit.distance >= 1f) && SaveLoad.item11 < SaveLoad.USE_ITEM) {
                                                                                            Msg.setMsg(SaveLoad.BREAK_RADIO_TELEPHON);
                                                                                        } else {
                                                                                            // The DRUM_BLACK flag and item8 == 1000 both stop
                                                                                            // the push from repeating. Clicking the drum never
                                                                                            // needs the item selected, unlike the other uses.
                                                                                            if (obj.name == "ObjDrumBlack" && !(hit.distance >= 1f) && SaveLoad.item8 == SaveLoad.HAS_ITEM && !SaveLoad.DRUM_BLACK) {
                                                                                                // Writing USE_ITEM to item8 already blocks a second
                                                                                                // push, and DRUM_BLACK blocks it again with a
                                                                                                // separate flag. On reload Start looks only at
                                                                                                // item8.
                                                                                                SaveLoad.DRUM_BLACK = true;
                                                                                                SaveLoad.item8 = SaveLoad.USE_ITEM;
                                                                                                SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";
                                                                                                ((AboutItem)UnityEngine.GameObject.Find("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem();
                                                                                                // Each push adds 500 along the view direction and
                                                                                                // 500 upward, so where the drum ends up depends on
                                                                                                // the camera angle.
                                                                                                obj.rigidbody.AddForce(this.transform.forward * 500f);
                                                                                                obj.rigidbody.AddForce(UnityEngine.Vector3.up * 500f);
                                                                                                // The key collider and LightKey are turned on here.
                                                                                                // Start restores only the collider, which is enough
                                                                                                // to make the ItemKey pickup branch reachable.
                                                                                                UnityEngine.GameObject.Find("ItemKey").collider.enabled = true;
                                                                                                UnityEngine.GameObject.Find("LightKey").light.enabled = true;
                                                                                                UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                Msg.setMsg("!!!");
                                                                                            } else {
                                                                                                // The "<= 1000" test covers both states of not
                                                                                                // having the key and holding it without selecting
                                                                                                // it. The open branch below needs exactly 1000
                                                                                                // together with the selection.
                                                                                                if (obj.name == "ObjCaveD6_MATERIAL6" && !(hit.distance >= 1f) && SaveLoad.item7 <= SaveLoad.HAS_ITEM && SaveLoad.SELECTED_ITEM != SaveLoad.ITEM_NAME7) {
                                                                                                    // Once item7 is USE_ITEM, neither this test nor the
                                                                                                    // next one matches. No later branch names
                                                                                                    // ObjCaveD6_MATERIAL6, so further clicks on it do
                                                                                                    // nothing. Example: item7 at HAS_ITEM with the net
                                                                                                    // selected shows KEY_NECESSARY.
                                                                                                    Msg.setMsg(SaveLoad.KEY_NECESSARY);
                                                                                                } else {
                                                                                                    if (obj.name == "ObjCaveD6_MATERIAL6" && !(hit.distance >= 1f) && SaveLoad.item7 == SaveLoad.HAS_ITEM && SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME7) {
                                                                                                        // Using the key destroys ObjCaveDoor, and Start
                                                                                                        // repeats that for any item7 above HAS_ITEM.
                                                                                                        SaveLoad.item7 = SaveLoad.USE_ITEM;
                                                                                                        SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";
                                                                                                        ((AboutItem)UnityEngine.GameObject.Find("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem();
                                                                                                        UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ObjCaveDoor"));
                                                                                                        Msg.setMsg("!!!");
                                                                                                        UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                    } else {
                                                                                                        if (obj.name == "ZZZWater Ike Nighttime Simple Water" && !(hit.distance >= 1f) && SaveLoad.item11 < SaveLoad.HAS_ITEM) {
                                                                                                            // Here item11 is still below HAS_ITEM, so this
                                                                                                            // branch runs when the net is not the selected item.
                                                                                                            // Once the screwdriver has been taken, a click on
                                                                                                            // the water gives no message at all.
                                                                                                            Msg.setMsg(SaveLoad.THERE_SOMETHING);
                                                                                                        } else {
                                                                                                            // Opens the password screen for house 2. The cursor
                                                                                                            // is freed first so the player can use the input
                                                                                                            // screen.
                                                                                                            if (obj.name == "ObjHouseObjHouse2Door1" && !(hit.distance >= 1f) && !SaveLoad.openPass2) {
                                                                                                                // The pointer is freed, the view moves away from the
                                                                                                                // player camera through CameraChanger, and then the
                                                                                                                // GOPassword2 prefab is shown. openPass2 is not
                                                                                                                // changed here, so the screen can be opened again
                                                                                                                // until it becomes true.
                                                                                                                UnityEngine.Screen.lockCursor = false;
                                                                                                                ((CameraChanger)this.GetComponent(typeof(CameraChanger))).changeCameraOther();
                                                                                                                ((PrefabScript)UnityEngine.GameObject.Find("GOPassword2").GetComponent(typeof(PrefabScript))).setGOPassword2();
                                                                                                            } else {
                                                                                                                // The box password screen opens only after item 9
                                                                                                                // has been taken. Item 9 is not picked up in this
                                                                                                                // class.
                                                                                                                if (obj.name == "ObjBoxWood" && !(hit.distance >= 1f) && !SaveLoad.openPass3) {
                                                                                                                    // With item9 below HAS_ITEM the player only gets
                                                                                                                    // PASS_NOT_KNOWN, and the cursor stays locked
                                                                                                                    // because none of the screen steps run.
                                                                                                                    if (SaveLoad.item9 < SaveLoad.HAS_ITEM) {
                                                                                                                        Msg.setMsg(SaveLoad.PASS_NOT_KNOWN);
                                                                                                                    } else {
                                                                                                                        UnityEngine.Screen.lockCursor = false;
                                                                                                                        ((CameraChanger)this.GetComponent(typeof(CameraChanger))).changeCameraOther();
                                                                                                                        ((PrefabScript)UnityEngine.GameObject.Find("GOPassword3").GetComponent(typeof(PrefabScript))).setGOPassword3();
                                                                                                                    }
                                                                                                                } else {
                                                                                                                    // This branch has no distance limit, so the stair
                                                                                                                    // light can be used from any range the ray reaches.
                                                                                                                    // The camera is switched through the First Person
                                                                                                                    // Controller object and not through this component.
                                                                                                                    if (obj.name == "LightStairUp" && SaveLoad.item3 == SaveLoad.HAS_ITEM && SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME3) {
                                                                                                                        // Marking item3 as USE_ITEM here is what later
                                                                                                                        // allows the grass branch. The player camera is
                                                                                                                        // switched off through First Person Controller and
                                                                                                                        // CameraStairUp is enabled, and nothing in this
                                                                                                                        // class switches that camera off again.
                                                                                                                        UnityEngine.Screen.lockCursor = false;
                                                                                                                        SaveLoad.item3 = SaveLoad.USE_ITEM;
                                                                                                                        SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";
                                                                                                                        ((AboutItem)UnityEngine.GameObject.Find("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem();
                                                                                                                        ((CameraChanger)UnityEngine.GameObject.Find("First Person Controller").GetComponent(typeof(CameraChanger))).changeCameraOther();
                                                                                                                        UnityEngine.GameObject.Find("CameraStairUp").camera.enabled = true;
                                                                                                                        UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                    } else {
                                                                                                                        // Cutting the grass needs item 3 already used
                                                                                                                        // (9999), which is the stair view above, as well as
                                                                                                                        // the selected item.
                                                                                                                        if (obj.name == "ObjKusa" && !(hit.distance >= 1f) && SaveLoad.item12 == SaveLoad.HAS_ITEM && SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME12 && SaveLoad.item3 == SaveLoad.USE_ITEM) {
                                                                                                                            // If item3 is still at HAS_ITEM, a click on ObjKusa
                                                                                                                            // passes all later tests, none of which names
                                                                                                                            // ObjKusa, so nothing happens.
                                                                                                                            SaveLoad.item12 = SaveLoad.USE_ITEM;
                                                                                                                            SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";
                                                                                                                            ((AboutItem)UnityEngine.GameObject.Find("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem();
                                                                                                                            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("ObjKusaTop"));
                                                                                                                            Msg.setMsg("!!!");
                                                                                                                            UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                        } else {
                                                                                                                            // Reveals the treasure only after lookPalmCube is
                                                                                                                            // set elsewhere, and only while the treasure is
                                                                                                                            // still hidden. Clicking the tree again then reaches
                                                                                                                            // the pickup branch above.
                                                                                                                            if (obj.name == "ObjPalmTree" && !(hit.distance >= 1f) && SaveLoad.item13 < SaveLoad.HAS_ITEM && SaveLoad.lookPalmCube && !UnityEngine.GameObject.Find("ItemTreasure").renderer.enabled) {
                                                                                                                                // The reveal changes no counter or saved flag, only
                                                                                                                                // the treasure renderer, which the pickup branch
                                                                                                                                // above tests.
                                                                                                                                UnityEngine.GameObject.Find("ItemTreasure").renderer.enabled = true;
                                                                                                                                Msg.setMsg("!!!");
                                                                                                                                UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                            } else {
                                                                                                                                // The isEnding flag makes sure the ending starts
                                                                                                                                // once. The same flag also blocks the inventory key
                                                                                                                                // above. The two coroutines run side by side: the
                                                                                                                                // camera switch after 3 s and the result text after
                                                                                                                                // 15 s.
                                                                                                                                if (obj.name == "ObjAirShip" && !(hit.distance >= 1f) && !SaveLoad.isEnding) {
                                                                                                                                    // Both coroutines start in the same frame and wait
                                                                                                                                    // independently, so the result text appears 12 s
                                                                                                                                    // after the camera switch. Another click on the
                                                                                                                                    // airship is ignored once isEnding is true.
                                                                                                                                    SaveLoad.isEnding = true;
                                                                                                                                    Msg.setMsg(SaveLoad.NOW_ESCAPE);
                                                                                                                                    UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                    this.StartCoroutine_Auto(this.animTimer());
                                                                                                                                    this.StartCoroutine_Auto(this.animTimer2());
                                                                                                                                } else {
                                                                                                                                    if (obj.name == "ItemCoin1" && !(hit.distance >= 1f) && SaveLoad.hasCoin1 < SaveLoad.HAS_ITEM) {
                                                                                                                                        // Coins 1 to 10 share this pattern. Each branch
                                                                                                                                        // guards on its own hasCoin counter, so a coin can
                                                                                                                                        // be taken only once, and its counter matters only
                                                                                                                                        // for Start and for the count in animTimer2.
                                                                                                                                        SaveLoad.hasCoin1 = SaveLoad.HAS_ITEM;
                                                                                                                                        // The coin is destroyed by looking up the hit
                                                                                                                                        // object's name. That name matches this branch, so
                                                                                                                                        // the clicked coin is the object removed.
                                                                                                                                        UnityEngine.Object.Destroy(UnityEngine.GameObject.Find(obj.name));
                                                                                                                                        Msg.setMsg(SaveLoad.GET_COIN);
                                                                                                                                        UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                    } else {
                                                                                                                                        if (obj.name == "ItemCoin2" && !(hit.distance >= 1f) && SaveLoad.hasCoin2 < SaveLoad.HAS_ITEM) {
                                                                                                                                            SaveLoad.hasCoin2 = SaveLoad.HAS_ITEM;
                                                                                                                                            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find(obj.name));
                                                                                                                                            Msg.setMsg(SaveLoad.GET_COIN);
                                                                                                                                            UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                        } else {
                                                                                                                                            if (obj.name == "ItemCoin3" && !(hit.distance >= 1f) && SaveLoad.hasCoin3 < SaveLoad.HAS_ITEM) {
                                                                                                                                                SaveLoad.hasCoin3 = SaveLoad.HAS_ITEM;
                                                                                                                                                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find(obj.name));
                                                                                                                                                Msg.setMsg(SaveLoad.GET_COIN);
                                                                                                                                                UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                            } else {
                                                                                                                                                if (obj.name == "ItemCoin4" && !(hit.distance >= 1f) && SaveLoad.hasCoin4 < SaveLoad.HAS_ITEM) {
                                                                                                                                                    SaveLoad.hasCoin4 = SaveLoad.HAS_ITEM;
                                                                                                                                                    UnityEngine.Object.Destroy(UnityEngine.GameObject.Find(obj.name));
                                                                                                                                                    Msg.setMsg(SaveLoad.GET_COIN);
                                                                                                                                                    UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                                } else {
                                                                                                                                                    if (obj.name == "ItemCoin5" && !(hit.distance >= 1f) && SaveLoad.hasCoin5 < SaveLoad.HAS_ITEM) {
                                                                                                                                                        SaveLoad.hasCoin5 = SaveLoad.HAS_ITEM;
                                                                                                                                                        UnityEngine.Object.Destroy(UnityEngine.GameObject.Find(obj.name));
                                                                                                                                                        Msg.setMsg(SaveLoad.GET_COIN);
                                                                                                                                                        UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                                    } else {
                                                                                                                                                        if (obj.name == "ItemCoin6" && !(hit.distance >= 1f) && SaveLoad.hasCoin6 < SaveLoad.HAS_ITEM) {
                                                                                                                                                            SaveLoad.hasCoin6 = SaveLoad.HAS_ITEM;
                                                                                                                                                            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find(obj.name));
                                                                                                                                                            Msg.setMsg(SaveLoad.GET_COIN);
                                                                                                                                                            UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                                        } else {
                                                                                                                                                            if (obj.name == "ItemCoin7" && !(hit.distance >= 1f) && SaveLoad.hasCoin7 < SaveLoad.HAS_ITEM) {
                                                                                                                                                                SaveLoad.hasCoin7 = SaveLoad.HAS_ITEM;
                                                                                                                                                                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find(obj.name));
                                                                                                                                                                Msg.setMsg(SaveLoad.GET_COIN);
                                                                                                                                                                UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                                            } else {
                                                                                                                                                                if (obj.name == "ItemCoin8" && !(hit.distance >= 1f) && SaveLoad.hasCoin8 < SaveLoad.HAS_ITEM) {
                                                                                                                                                                    SaveLoad.hasCoin8 = SaveLoad.HAS_ITEM;
                                                                                                                                                                    UnityEngine.Object.Destroy(UnityEngine.GameObject.Find(obj.name));
                                                                                                                                                                    Msg.setMsg(SaveLoad.GET_COIN);
                                                                                                                                                                    UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                                                } else {
                                                                                                                                                                    if (obj.name == "ItemCoin9" && !(hit.distance >= 1f) && SaveLoad.hasCoin9 < SaveLoad.HAS_ITEM) {
                                                                                                                                                                        SaveLoad.hasCoin9 = SaveLoad.HAS_ITEM;
                                                                                                                                                                        UnityEngine.Object.Destroy(UnityEngine.GameObject.Find(obj.name));
                                                                                                                                                                        Msg.setMsg(SaveLoad.GET_COIN);
                                                                                                                                                                        UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                                                    } else {
                                                                                                                                                                        if (obj.name == "ItemCoin10" && !(hit.distance >= 1f) && SaveLoad.hasCoin10 < SaveLoad.HAS_ITEM) {
                                                                                                                                                                            SaveLoad.hasCoin10 = SaveLoad.HAS_ITEM;
                                                                                                                                                                            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find(obj.name));
                                                                                                                                                                            Msg.setMsg(SaveLoad.GET_COIN);
                                                                                                                                                                            UnityEngine.GameObject.Find("getItem").audio.Play();
                                                                                                                                                                        }
                                                                                                                                                                    }
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Starts the flight 3 s after boarding. The cursor is freed and the player camera switched off
    /// before the airship camera is enabled.
    /// </summary>
    private System.Collections.IEnumerator animTimer()
    {
        // WaitForSeconds counts scaled game time. A Time.timeScale of 0 would stall the flight
        // start, and a scale of 2 cuts the wait to about 1.5 real seconds.
        yield return new UnityEngine.WaitForSeconds(3f);
        UnityEngine.Screen.lockCursor = false;
        ((CameraChanger)UnityEngine.GameObject.Find("First Person Controller").GetComponent(typeof(CameraChanger))).changeCameraOther();
        // The pointer has been freed and the player camera switched off through the CameraChanger
        // of First Person Controller. Then CameraAirShip is enabled and the AnimationAirShip clip
        // starts on ObjAirShip, so the Animation component there must hold a clip under that exact
        // name.
        UnityEngine.GameObject.Find("CameraAirShip").camera.enabled = true;
        UnityEngine.GameObject.Find("ObjAirShip").animation.Play("AnimationAirShip");
    }

    /// <summary>
    /// Shows the result 15 s after boarding, which is meant to be after the flight has started.
    /// Only a held treasure (exactly 1000) changes the ending text to "Perfect End". Otherwise the
    /// text already on TxtEnding stays.
    /// </summary>
    private System.Collections.IEnumerator animTimer2()
    {
        // This wait is measured from the boarding click, not from the end of animTimer, because
        // both coroutines were started together. TxtEnding only becomes visible here, and the text
        // it already has in the scene stays unless the treasure test passes.
        yield return new UnityEngine.WaitForSeconds(15f);
        UnityEngine.GameObject.Find("TxtEnding").renderer.enabled = true;
        if (SaveLoad.item13 == SaveLoad.HAS_ITEM) {
            ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("TxtEnding").GetComponent(typeof(UnityEngine.TextMesh))).text = "Perfect End";
        }
        // TxtCoin is shown in red by changing its own material instance, as with the password
        // digits in Start.
        UnityEngine.GameObject.Find("TxtCoin").renderer.enabled = true;
        UnityEngine.GameObject.Find("TxtCoin").renderer.material.color = UnityEngine.Color.red;
        // Counts coins with the same test of exactly 1000 that Update writes, from 0 to 10. For
        // example, coins 1, 4 and 7 taken gives "Coin: 3".
        int i = 0;
        if (SaveLoad.hasCoin1 == SaveLoad.HAS_ITEM) {
            i += 1;
        }
        if (SaveLoad.hasCoin2 == SaveLoad.HAS_ITEM) {
            i += 1;
        }
        if (SaveLoad.hasCoin3 == SaveLoad.HAS_ITEM) {
            i += 1;
        }
        if (SaveLoad.hasCoin4 == SaveLoad.HAS_ITEM) {
            i += 1;
        }
        if (SaveLoad.hasCoin5 == SaveLoad.HAS_ITEM) {
            i += 1;
        }
        if (SaveLoad.hasCoin6 == SaveLoad.HAS_ITEM) {
            i += 1;
        }
        if (SaveLoad.hasCoin7 == SaveLoad.HAS_ITEM) {
            i += 1;
        }
        if (SaveLoad.hasCoin8 == SaveLoad.HAS_ITEM) {
            i += 1;
        }
        if (SaveLoad.hasCoin9 == SaveLoad.HAS_ITEM) {
            i += 1;
        }
        if (SaveLoad.hasCoin10 == SaveLoad.HAS_ITEM) {
            i += 1;
        }
        ((UnityEngine.TextMesh)UnityEngine.GameObject.Find("TxtCoin").GetComponent(typeof(UnityEngine.TextMesh))).text = "Coin: " + i;
        // The ending sound on ZZZending starts right after the coin text is set, so the sound and
        // the final screen begin in the same frame.
        UnityEngine.GameObject.Find("ZZZending").audio.Play();
    }
    
    /// <summary>
    /// Main is empty, and no code in this class calls it.
    /// </summary>
    public virtual void Main()
    {
    }
    
    /// <summary>
    /// Unity creates this component itself when the scene loads, so the constructor holds no logic.
    /// All scene work happens in Start and Update, where scene objects can be looked up.
    /// </summary>
    public GameMain()
    {
    }
}
