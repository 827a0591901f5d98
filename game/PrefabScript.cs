/*
 * Spawns the item view prefab and three password dialog prefabs, each at the position of a scene
 * marker found by name and with no rotation. Unity appends "(Clone)" to the names of instantiated
 * copies, and Password looks up its dialogs by names with that suffix.
 */
using UnityEngine;

[System.Serializable]
public class PrefabScript : MonoBehaviour {

	
	/// <summary>
	/// These prefab references must be assigned in the inspector before any spawn method is called.
	/// </summary>
	public Transform PrefabAboutItem;
	
	public Transform PrefabPassword1;
	
	public Transform PrefabPassword2;
	
	public Transform PrefabPassword3;
	
	public virtual void  setGOAboutItem (){
		//このオブジェクトスプリファブを画面に
		Instantiate(PrefabAboutItem,GameObject.Find("GOAboutItem").transform.position,Quaternion.identity);
		//ここ場所あの・GOAboutItemと同じ
	}
	
	public virtual void  setGOPassword1 (){
		
		GameObject gObjPassword1 = GameObject.Find("GOPassword1");
		
		// If the marker is missing, Find returns null and this line throws.
		Instantiate(PrefabPassword1,gObjPassword1.transform.position,Quaternion.identity);
		
	}
	
	public virtual void  setGOPassword2 (){
		
		GameObject gObjPassword2 = GameObject.Find("GOPassword2");
		
		Instantiate(PrefabPassword2,gObjPassword2.transform.position,Quaternion.identity);
		
	}
	
	public virtual void  setGOPassword3 (){
		
		GameObject gObjPassword3 = GameObject.Find("GOPassword3");
		Instantiate(PrefabPassword3,gObjPassword3.transform.position,Quaternion.identity);
		
	}
		
}
