/*
 * Draws the inventory screen with Unity's immediate-mode GUI, and only while an object named
 * THIS_PREFAB_NAME exists in the scene. Start loads the textures and restores the highlight frame
 * from SaveLoad.SELECTED_ITEM. Each OnGUI pass draws the large selected-item button, the
 * scrollable item grid, the message area, the volume slider, Save and Return. In the grid, a
 * single click selects an item and a quick second click moves it into the large button. Clicking
 * the large button then tries a combination that depends on which item is shown and which is
 * selected. All item state lives in static SaveLoad fields.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class AboutItem : MonoBehaviour {

	[System.NonSerialized]
	private const string THIS_PREFAB_NAME = "PrefabAboutItem(Clone)";

	private Texture2D noItemImg = null;
	private Texture2D usedItemImg = null;
	private Texture2D selectedItemWaku = null;
	private Texture2D selectedItemBtn_NO = null;

	private string msg = string.Empty;
	/// <summary>
	/// -9999 puts the highlight frame far outside the scroll view, which hides it.
	/// </summary>
	private int selectedItemImgX = -9999;
	private int selectedItemImgY = -9999;
	/// <summary>
	/// Top-left corners of the highlight frame for 20 cells on a 55 px step. A setBtn arNum indexes
	/// this: arNum 7 gives (113, 55) for the button at (110, 55).
	/// </summary>
	private Array rects = new Array( new Array(3, 0), new Array(58, 0), new Array(113, 0), new Array(168, 0), new Array(223, 0),
							new Array(3, 55), new Array(58, 55), new Array(113, 55), new Array(168, 55), new Array(223, 55),
							new Array(3, 110), new Array(58, 110), new Array(113, 110), new Array(168, 110), new Array(223, 110),
							new Array(3, 165), new Array(58, 165), new Array(113, 165), new Array(168, 165), new Array(223, 165) );
	private Vector2 scrollPosition = Vector2.zero;
	/// <summary>
	/// Time.time of the previous grid click, paired with the item name below for double-click
	/// detection.
	/// </summary>
	private float doubleClick;
	private string doubleClickBtnName = string.Empty;
	/// <summary>
	/// Image and name on the large button. Only a double-click, setNoItem or the light combination
	/// changes them.
	/// </summary>
	private Texture2D selectedItemBtnImg = null;
	private string selectedItemBtnImgName = string.Empty;

	/// <summary>
	/// In the matching branches only the frame is restored, and the large button image stays unset
	/// until a double-click. With no match, setNoItem clears everything.
	/// </summary>
	public virtual void Start () {
		noItemImg = Resources.Load("alpha") as Texture2D;
		
		usedItemImg = Resources.Load("used") as Texture2D;
		
		selectedItemWaku = Resources.Load("selectedItemWaku") as Texture2D;
		
		selectedItemBtn_NO = Resources.Load ("item/no") as Texture2D;
		
		// 前回選択したアイテムを反映
		if( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME1 ) { setSelectedImgPosition((Array)rects[0]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME2 ) { setSelectedImgPosition((Array)rects[1]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME3 ) { setSelectedImgPosition((Array)rects[2]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME4 ) { setSelectedImgPosition((Array)rects[3]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME5 ) { setSelectedImgPosition((Array)rects[4]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME6 ) { setSelectedImgPosition((Array)rects[5]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME7 ) { setSelectedImgPosition((Array)rects[6]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME8 ) { setSelectedImgPosition((Array)rects[7]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME9 ) { setSelectedImgPosition((Array)rects[8]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME10 ) { setSelectedImgPosition((Array)rects[9]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME11 ) { setSelectedImgPosition((Array)rects[10]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME12 ) { setSelectedImgPosition((Array)rects[11]); }
		else if ( SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME13 ) { setSelectedImgPosition((Array)rects[12]); }
		else setNoItem();

	}
	public virtual void OnGUI() {
		// プレハブが読み込まれていなければ処理を中断
		if( GameObject.Find( THIS_PREFAB_NAME ) == null ) return;
		
		GUI.BeginGroup(new Rect(0, 0, Screen.width, Screen.height));
		
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), SaveLoad.COPYRIGHT);

		// 選択したアイテムのボタン
		selectedItemBtn();

		// プレイヤーが所持するアイテムのボタン
		itemBtn();

		// ボタンを押したアイテムの名前
		msg = GUI.TextArea(new Rect(10, 260, 200, 100), msg);

		// Each frame the slider writes SaveLoad.VOLUME, limited to 0–1, and applies it to
		// AudioListener, so the change is heard at once.
		GUI.Box (new Rect (Screen.width - 165, Screen.height - 80, 100, 35), "Volume");
		SaveLoad .VOLUME = GUI.HorizontalSlider(new Rect(Screen.width - 165, Screen.height - 60, 100, 30), SaveLoad .VOLUME, 0, 1);
		AudioListener.volume = SaveLoad .VOLUME;

		if( GUI.Button( new Rect(Screen.width - 60, Screen.height - 80, 50, 35), "Save" ) ) {
			msg = "SAVE";
			GameObject.Find ("save").audio.Play ();
			// Replaces the "SAVE" text when saveData reports failure.
			if( SaveLoad.saveData() == false ) msg = "ERROR: SAVE FAILED";
		}

		// Switches back to the main camera before destroying the screen object. Later OnGUI passes
		// then return early.
		if( GUI.Button( new Rect(0, Screen.height - 30, Screen.width, 30), "Return" ) ) {
			// カメラを切り替える
			((CameraChanger) GameObject.Find("First Person Controller").GetComponent(typeof(CameraChanger))).changeCameraMain();

			// プレハブを削除
			Destroy( GameObject.Find(THIS_PREFAB_NAME) );
		}
		
		GUI.EndGroup();
	}
	void itemBtn () {
		// The content (300 high) is taller than the viewport (270), so the grid scrolls
		// vertically.
		scrollPosition = GUI.BeginScrollView(new Rect(220, 50, 290, 270), scrollPosition, new Rect(0,0,270,300));
		
		setBtn(SaveLoad.item1, SaveLoad.ITEM_NAME1, SaveLoad.ITEM_IMG1, new Rect(0, 0, 50, 50), 0);
		setBtn(SaveLoad.item2, SaveLoad.ITEM_NAME2, SaveLoad.ITEM_IMG2, new Rect(55, 0, 50, 50), 1);
		setBtn(SaveLoad.item3, SaveLoad.ITEM_NAME3, SaveLoad.ITEM_IMG3, new Rect(110, 0, 50, 50), 2);
		setBtn(SaveLoad.item4, SaveLoad.ITEM_NAME4, SaveLoad.ITEM_IMG4, new Rect(165, 0, 50, 50), 3);
		setBtn(SaveLoad.item5, SaveLoad.ITEM_NAME5, SaveLoad.ITEM_IMG5, new Rect(220, 0, 50, 50), 4);
		
		setBtn(SaveLoad.item6, SaveLoad.ITEM_NAME6, SaveLoad.ITEM_IMG6, new Rect(0, 55, 50, 50), 5);
		setBtn(SaveLoad.item7, SaveLoad.ITEM_NAME7, SaveLoad.ITEM_IMG7, new Rect(55, 55, 50, 50), 6);
		setBtn(SaveLoad.item8, SaveLoad.ITEM_NAME8, SaveLoad.ITEM_IMG8, new Rect(110, 55, 50, 50), 7);
		setBtn(SaveLoad.item9, SaveLoad.ITEM_NAME9, SaveLoad.ITEM_IMG9, new Rect(165, 55, 50, 50), 8);
		setBtn(SaveLoad.item10, SaveLoad.ITEM_NAME10, SaveLoad.ITEM_IMG10, new Rect(220, 55, 50, 50), 9);
		
		setBtn(SaveLoad.item11, SaveLoad.ITEM_NAME11, SaveLoad.ITEM_IMG11, new Rect(0, 110, 50, 50), 10);
		setBtn(SaveLoad.item12, SaveLoad.ITEM_NAME12, SaveLoad.ITEM_IMG12, new Rect(55, 110, 50, 50), 11);
		setBtn(SaveLoad.item13, SaveLoad.ITEM_NAME13, SaveLoad.ITEM_IMG13, new Rect(110, 110, 50, 50), 12);
		// The last two cells get item state 0, no name and no image, which completes the third
		// row.
		setBtn(0, string.Empty, null, new Rect(165, 110, 50, 50), 13);
		setBtn(0, string.Empty, null, new Rect(220, 110, 50, 50), 14);
		
		// 選択したアイテムを示(ryの表示
		GUI.Label(new Rect(selectedItemImgX, selectedItemImgY, 50, 50), selectedItemWaku);
		
		GUI.EndScrollView();
	}

	/// <summary>
	/// USE_ITEM is checked before HAS_ITEM, so a used item shows the used image. The results of
	/// those two buttons are ignored, so clicking them does nothing.
	/// </summary>
	void setBtn (int itm, string itmName, Texture2D btnImg, Rect r, int arNum) {
		if( itm >= SaveLoad.USE_ITEM ) {
			GUI.Button(r, usedItemImg);
		} else if (itm < SaveLoad.HAS_ITEM) {
			GUI.Button(r, noItemImg);
		} else {
			if( GUI.Button(r, btnImg) ) {
				SaveLoad.SELECTED_ITEM = itmName;
				msg = itmName;
				
				setSelectedImgPosition((Array)rects[arNum]);
				
				// Called after SELECTED_ITEM is updated, so the check compares this click's item
				// with the previous click.
				if( isDoubleClick() ) {
					selectedItemBtnImg = btnImg;
					selectedItemBtnImgName = itmName;
				}
			}
		}
	}

	void setSelectedImgPosition (Array array) {
		selectedItemImgX = (int)array[0];
		selectedItemImgY = (int)array[1];
	}

	/// <summary>
	/// Plays the click sound on every call. It is true when the same item was clicked within 0.3 s.
	/// The record updates every time, so clicks at 10.0, 10.2 and 10.4 give false, true, true.
	/// </summary>
	bool isDoubleClick () {
		GameObject.Find ("kachi").audio.Play ();
		var isDoubleClick = false;

		if( doubleClickBtnName == SaveLoad.SELECTED_ITEM && Time.time - doubleClick < 0.3f ) {
			isDoubleClick = true;
		}

		doubleClick = Time.time;
		doubleClickBtnName = SaveLoad.SELECTED_ITEM;

		return isDoubleClick;
	}

	/// <summary>
	/// "NO_SELECTED_ITEM" matches no item name, so Start falls back to this method again next time.
	/// </summary>
	public virtual void setNoItem() {
		SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";
		selectedItemImgX = -9999;
		selectedItemImgY = -9999;
		selectedItemBtnImg = selectedItemBtn_NO;
		selectedItemBtnImgName = string.Empty;
		msg = string.Empty;
	}
	/// <summary>
	/// Sets the selection and frame from outside without changing the large button. arrayNum
	/// indexes rects, from 0 to 19.
	/// </summary>
	public virtual void setSelectedItemPosition(string SELECTED_ITEM, int arrayNum){
		
		SaveLoad.SELECTED_ITEM = SELECTED_ITEM;
		
		setSelectedImgPosition((Array)rects[arrayNum]);
		
		msg = SELECTED_ITEM;
		
	}
	
	
	/// <summary>
	/// Clicking shows the name. The combinations need both the item shown in the large button and
	/// the selected grid item.
	/// </summary>
	void selectedItemBtn () {
		if( GUI.Button(new Rect(10, 50, 200, 200), selectedItemBtnImg) ) {
			msg = selectedItemBtnImgName;

			// ライトが全部使えた場合、やったぜモードへ変更
			if( SaveLoad.item5 == SaveLoad.HAS_ITEM && SaveLoad.item6 == SaveLoad.HAS_ITEM
			   && selectedItemBtnImgName == SaveLoad.ITEM_NAME6 && SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME5 ) {
				// 使用済みに変更
				SaveLoad.item5 = SaveLoad.USE_ITEM;
				
				// 選択したアイテムをNEW LIGHTに
				SaveLoad.SELECTED_ITEM = SaveLoad.ITEM_NAME6;
				
				// new lightの画像
				SaveLoad.ITEM_IMG6 = Resources.Load("item/flashlight2") as Texture2D;
				// ITEM_IMG6 was replaced above, so the grid cell for item 6 also draws the new
				// image from now on.
				selectedItemBtnImg = SaveLoad.ITEM_IMG6;
				
				// 名前を表示
				msg = SaveLoad.ITEM_NAME6;
				
				// 選択しているものをnew lightの場所へ
				setSelectedImgPosition((Array)rects[5]);
				// SELECTED_ITEM is ITEM_NAME6 here, so the large button keeps ITEM_NAME6 as its
				// name.
				selectedItemBtnImgName = SaveLoad.SELECTED_ITEM;
				
				// 音を流す
				GameObject.Find("getItem").audio.Play();
				
			} else if( SaveLoad.item4 == SaveLoad.HAS_ITEM && selectedItemBtnImgName == SaveLoad.ITEM_NAME4 
				   && SaveLoad.SELECTED_ITEM == SaveLoad.ITEM_NAME4 ) { 
				// Without lookSougenPass only a message appears. Otherwise the cursor is unlocked,
				// the password object is set up, and this screen is destroyed without switching
				// the camera.
				if( SaveLoad.lookSougenPass == false ) {
					msg = SaveLoad.PASS_NOT_KNOWN;
				} else {
					// プレゼントをの名前言い当てた場合は、パスワードを入力。
					Screen.lockCursor = false;
					
					((PrefabScript) GameObject.Find("GOPassword1").GetComponent(typeof(PrefabScript))).setGOPassword1();
					
					// プレハブを削除
					Destroy( GameObject.Find(THIS_PREFAB_NAME) );
				}
			}
		}
	}
	
}
