/*
 * Draws a password dialog on every GUI pass for the first of three puzzles whose flag is set and
 * whose spawned dialog clone exists in the scene. The typed text lives in a separate field per
 * puzzle, so it survives between frames. OK compares it with the matching SaveLoad password. On a
 * match the puzzle is recorded as opened, items or scene objects change, a message and sound play,
 * and the clone is destroyed, which closes the dialog. Return clears the text and destroys the
 * clone without changing progress.
 */
using UnityEngine;

[System.Serializable]
public class Password : MonoBehaviour {

	/// <summary>
	/// A flag alone shows nothing, because each branch also needs its clone to be present. The
	/// branches are chained with else-if, so if several qualify only the first one is drawn.
	/// </summary>
	public bool isPass1;//password1見られる
	public bool isPass2;
	public bool isPass3;

	/// <summary>
	/// Only Return clears these, so text typed before a successful OK stays in the field.
	/// </summary>
	string str = string.Empty;//password1テキストの中
	string str2 = string.Empty;
	string str3 = string.Empty;
	/// <summary>
	/// All three dialogs share this message and nothing clears it, so an old error still shows the
	/// next time any dialog opens.
	/// </summary>
	string wrongPass = string.Empty;//間違うの場合
	
	void OnGUI () {
	
		// The clone is looked up by name on every GUI call; destroying it is what makes this
		// condition false and ends the dialog.
		if (isPass1 == true && GameObject.Find("PrefabPassword1(Clone)") != null) {
		
			GUI.Box(new Rect(70, 100, 470, 300), "Password");//画面古いのまま暗くする
			
			str = GUI.TextField(new Rect (100, 150,300 ,40 ) ,str);//テキスト
			
			
			//OKボタン
			if (GUI.Button(new Rect(420, 150, 100, 40), "OK")){
				// The empty check rejects a blank entry even if the stored password were empty.
				if(str != string.Empty && SaveLoad.pass1 == str){//もしｐあすワド1が正いの場合
					
					SaveLoad.openPass1 = true;//イベント終わり
					
					SaveLoad.item4 = SaveLoad.USE_ITEM;//指輪あげます
					SaveLoad.item9 = SaveLoad.HAS_ITEM;//電池あげます
					
					((AboutItem)GameObject.Find ("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem ();
					((AboutItem)GameObject.Find ("GOAboutItem").GetComponent(typeof(AboutItem))).setSelectedItemPosition(SaveLoad.ITEM_NAME9, 8);
					
					Msg.setMsg(SaveLoad.ITEM_GET9);
					GameObject.Find("getItem").audio.Play ();
					
					((PrefabScript) GameObject.Find("GOAboutItem").GetComponent(typeof(PrefabScript))).setGOAboutItem();
					
					// The item view is respawned before this, so closing the dialog returns the
					// player to it.
					Destroy(GameObject.Find ("PrefabPassword1(Clone)"));//消す
					
				}
				else{
					
					wrongPass = SaveLoad.WRONG_PASS;//間違う
					
				}
			}
			
			
			GUI.Label(new Rect(100, 200, 300, 40), wrongPass );//間違ったら「パスワードはちがいます！」と書く
			
			
			//戻るボタン
			if(GUI.Button(new Rect(0, Screen.height - 30, Screen.width, 30), "Return")){
			
				str = string.Empty;//text初期化
			
				((PrefabScript) GameObject.Find("GOAboutItem").GetComponent(typeof(PrefabScript))).setGOAboutItem();//戻る
				
				Destroy(GameObject.Find ("PrefabPassword1(Clone)"));//消す
				
			}
			
		}else if(isPass2 == true && GameObject.Find("PrefabPassword2(Clone)") != null){
		
			GUI.Box(new Rect(70, 100, 470, 300), "Password");//画面古いのまま暗くする
			
			// The image is loaded again from the Resources path on every GUI pass.
			Texture2D TexturePass = (Texture2D)Resources.Load ("item/house2Pass");
			GUI.Label(new Rect(100, 80, 150, 100),TexturePass );//写真
			
			str2 = GUI.TextField(new Rect (100, 150,300 ,40 ) ,str2);//テキスト
		
		
			//OKボタン
			if (GUI.Button(new Rect(420, 150, 100, 40), "OK")){
				if(str2 != string.Empty && SaveLoad.pass2== str2){
					
					SaveLoad.openPass2 = true;//開く
					
					// Each object named below must exist, because GameObject.Find returns null for
					// a missing name and the renderer access would then throw.
					Destroy(GameObject.Find ("ObjHouse2Door1"));//見えない扉消す
					
					//ドア可視する
					GameObject.Find("ObjHouse1ObjHouse2Door2").renderer.enabled = true;
					GameObject.Find("ObjHouse2ObjHouse2Door2").renderer.enabled = true;
					GameObject.Find("ObjHouseObjHouse2Door2").renderer.enabled = true;
					
					//状態
					Msg.setMsg("扉が　開きました！");
					GameObject.Find("getItem").audio.Play ();
					
					//戻る
					((CameraChanger) GameObject.Find ("First Person Controller").GetComponent(typeof(CameraChanger))).changeCameraMain ();
					
					Destroy(GameObject.Find ("PrefabPassword2(Clone)"));//消す
					
				}
				else{
					
					wrongPass = SaveLoad.WRONG_PASS;//まちがう
					
				}
			}
			
			GUI.Label(new Rect(100, 200, 300, 40), wrongPass );
			
			
			//戻るボタン
			if(GUI.Button(new Rect(0, Screen.height - 30, Screen.width, 30), "Return")){
				
				str2 = string.Empty;
			
				((CameraChanger) GameObject.Find ("First Person Controller").GetComponent(typeof(CameraChanger))).changeCameraMain ();
				
				Destroy(GameObject.Find ("PrefabPassword2(Clone)"));//消す
				
			}
			
		}else if(isPass3 == true && GameObject.Find("PrefabPassword3(Clone)") != null){
		
			GUI.Box(new Rect(70, 100, 470, 300), "Password");//画面古いのまま暗くする
			
			str3 = GUI.TextField(new Rect (100, 150,300 ,40 ) ,str3);//テキスト
		
		
			//OKボタン
			if (GUI.Button(new Rect(420, 150, 100, 40), "OK")){
				if(str3 != string.Empty && SaveLoad.pass3 == str3){
					
					SaveLoad.openPass3 = true;//開く
					
					SaveLoad.item9 = SaveLoad.USE_ITEM;//電池あげます
					
					// The selection is reset along with the item view, since the battery is marked
					// used here.
					SaveLoad.SELECTED_ITEM = "NO_SELECTED_ITEM";//getitem欄戻る
					
					((AboutItem)GameObject.Find ("GOAboutItem").GetComponent(typeof(AboutItem))).setNoItem ();
					
					//手汚れている
					Destroy (GameObject.Find ("ObjBoxWood"));
					// The wooden box object is removed and its replacement parts are made visible.
					GameObject.Find("ObjBoxWo").renderer.enabled = true;
					GameObject.Find("ObjBoxWo1").renderer.enabled = true;
					GameObject.Find("ObjBoxWo2").renderer.enabled = true;
					GameObject.Find("ObjBoxWo3").renderer.enabled = true;
					GameObject.Find("ObjBoxWo4").renderer.enabled = true;
					GameObject.Find("ObjBoxWo5").renderer.enabled = true;
					GameObject.Find("ObjBoxWo6").renderer.enabled = true;
					GameObject.Find("ObjBoxWo7").renderer.enabled = true;
					GameObject.Find("ObjBoxWo8").renderer.enabled = true;
					GameObject.Find("ObjBoxWo9").renderer.enabled = true;
					GameObject.Find("ObjBoxWo10").renderer.enabled = true;
					
					//電池可視する
					GameObject.Find("ItemBattery").collider.enabled = true;
					// The battery's collider is switched on together with its part renderers, so
					// it becomes both visible and collidable.
					GameObject.Find("ItemBatt").renderer.enabled = true;
					GameObject.Find("ItemBatt1").renderer.enabled = true;
					GameObject.Find("ItemBatt2").renderer.enabled = true;
					GameObject.Find("ItemBatt3").renderer.enabled = true;
					GameObject.Find("ItemBatt4").renderer.enabled = true;
					GameObject.Find("ItemBatt5").renderer.enabled = true;
					GameObject.Find("ItemBatt6").renderer.enabled = true;
					GameObject.Find("ItemBatt7").renderer.enabled = true;
					GameObject.Find("ItemBatt8").renderer.enabled = true;
					GameObject.Find("ItemBatt9").renderer.enabled = true;
					GameObject.Find("ItemBatt10").renderer.enabled = true;
					GameObject.Find("ItemBatt11").renderer.enabled = true;
					
					//状態
					Msg.setMsg("金庫が　開きました！");
					GameObject.Find("getItem").audio.Play ();
					
					//戻る
					((CameraChanger) GameObject.Find ("First Person Controller").GetComponent(typeof(CameraChanger))).changeCameraMain ();
					
					Destroy(GameObject.Find ("PrefabPassword3(Clone)"));//消す
					
				}
				else{
					
					wrongPass = SaveLoad.WRONG_PASS;//まちがう
					
				}
			}
			
			GUI.Label(new Rect(100, 200, 300, 40), wrongPass );
			
			
			//戻るボタン
			if(GUI.Button(new Rect(0, Screen.height - 30, Screen.width, 30), "Return")){
				
				str3 = string.Empty;
			
				((CameraChanger) GameObject.Find ("First Person Controller").GetComponent(typeof(CameraChanger))).changeCameraMain ();
				
				Destroy(GameObject.Find ("PrefabPassword3(Clone)"));//消す
				
			}
			
		}
		
	}
}
