/*
 * Draws a 50-pixel item button in the bottom-right corner on each GUI pass, skipping it while the
 * camera is disabled or the game is ending. The button's image is chosen by matching the selected
 * item name against name/image pairs in SaveLoad. Pressing it switches the camera through the
 * CameraChanger on this object, sets up the object named GOAboutItem and plays a click sound.
 * Start places the object at the camera pose saved in SaveLoad.
 */
using UnityEngine;

using System;

[Serializable]
public class GameMainAboutItemBtn : MonoBehaviour
{
    public GameMainAboutItemBtn()
    {
    }

    public virtual void OnGUI()
    {
        if (!CameraChanger.getCameraEnabled() || SaveLoad.isEnding) return;
        // Names are tested in order, so the first match wins; a selection that matches none of the
        // thirteen names, including an empty one, gets the no-item image.
        if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME1) setBtn(SaveLoad.ITEM_IMG1);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME2) setBtn(SaveLoad.ITEM_IMG2);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME3) setBtn(SaveLoad.ITEM_IMG3);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME4) setBtn(SaveLoad.ITEM_IMG4);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME5) setBtn(SaveLoad.ITEM_IMG5);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME6) setBtn(SaveLoad.ITEM_IMG6);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME7) setBtn(SaveLoad.ITEM_IMG7);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME8) setBtn(SaveLoad.ITEM_IMG8);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME9) setBtn(SaveLoad.ITEM_IMG9);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME10) setBtn(SaveLoad.ITEM_IMG10);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME11) setBtn(SaveLoad.ITEM_IMG11);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME12) setBtn(SaveLoad.ITEM_IMG12);
        else if (SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME13) setBtn(SaveLoad.ITEM_IMG13);
        else setBtn(SaveLoad.ITEM_IMG_NO);
        // GUI.tooltip holds the tooltip of the hovered control, so "About Item" shows only while
        // the mouse is over the button.
        GUI.Label(new Rect(Screen.width-100, Screen.height-30, 100, 40), GUI.tooltip);
    }

    private void setBtn(Texture2D img)
    {
        if (GUI.Button(new Rect(Screen.width-50, Screen.height-50,50,50),new GUIContent(img, "About Item")))
        {
            ((CameraChanger)GetComponent(typeof(CameraChanger))).changeCameraOther();
            ((PrefabScript)GameObject.Find("GOAboutItem").GetComponent(typeof(PrefabScript))).setGOAboutItem();
            GameObject.Find("kachi").audio.Play();
        }
    }

    public virtual void Start()
    {
        this.transform.position = SaveLoad.cameraPosition;
        this.transform.eulerAngles = SaveLoad.cameraEulerAngles;
    }

    public virtual void Update()
    {
    }

    public virtual bool isItemBtnPosition()
    {
        // True when the mouse x is at least 540 and y at most 60; Input.mousePosition counts y
        // from the bottom, so this is a strip along the lower edge.
        return !(Input.mousePosition.x < 540 || Input.mousePosition.y > 60);
    }

    public virtual void Main()
    {
    }

}
