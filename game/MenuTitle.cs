using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class MenuTitle : MonoBehaviour
{
    private Texture2D copyrightImg;

    public MenuTitle()
    {
    }

    public virtual void Awake()
    {
        SaveLoad.MY_URL = Application.absoluteURL;

        if ((Application.platform != RuntimePlatform.OSXWebPlayer && Application.platform != RuntimePlatform.WindowsWebPlayer)
            || Application.isWebPlayer.ToString().ToLower() != "true"
            || Application.srcValue.ToLower() != "game/escapeFromTheIsland.unity3d".ToLower() 
            || SaveLoad.MY_URL == null || SaveLoad.MY_URL == string.Empty || SaveLoad.MY_URL.ToLower().StartsWith("file") || !SaveLoad.MY_URL.ToLower().StartsWith("http://")) 
        {
            Application.LoadLevel("NewScene");
        }

        GameObject.Find("TxtTitle").renderer.material.color = Color.blue;
        GameObject.Find("title2").audio.Play();
    }

    public virtual IEnumerator Start()
    {
        string path = null;
        WWW www = null;
        try
        {
            // Cuts the URL at the first "game/": a page at host/site/game/x.unity3d gives
            // host/site/. Without "game/", IndexOf returns -1 and Substring throws, and the catch
            // loads NewScene.
            SaveLoad.MY_URL = SaveLoad.MY_URL.Substring(0, SaveLoad.MY_URL.IndexOf("game/"));
            path = SaveLoad.MY_URL + "game/original/copyright.png";
            www = new WWW(path);
        }
        catch (Exception)
        {
            Application.LoadLevel("NewScene");
            // A yield return cannot sit inside a try that has a catch, so each download is awaited
            // between separate try blocks.
            yield break;
        }
        yield return www;

        try
        {
            if (www.error != null)
            {
                throw new Exception(string.Empty);
            }
            this.copyrightImg = www.texture;

            www = new WWW(SaveLoad.MY_URL + "game/original/dataUnity.txt");
        }
        catch (Exception)
        {
            Application.LoadLevel("NewScene");
        }
        yield return www;

        try
        {
            if (www.error != null)
            {
                throw new Exception(string.Empty);
            }

            string[] lines = www.text.Split("\n"[0]);
            if (lines[0].IndexOf("http://gameweb.example/") >= 0
                && lines[1].IndexOf("http://gameblog.example/") >= 0
                && lines[2].IndexOf("DasyutuGameInfoWEB") >= 0
                && lines[3].IndexOf("DasyutuGameInfoBLOG") >= 0
                && lines[4].IndexOf("http://gamesite.example/") >= 0
                && lines[5].IndexOf("copyright(c)") >= 0)
            {
                SaveLoad.COPYRIGHT = SaveLoad.MY_URL + " " + lines[5];
            }
            else
            {
                Application.LoadLevel("NewScene");
            }

            // Looks for a line that starts with the base URL, ignoring case; if the last line is
            // reached with no match, NewScene is loaded.
            var i = 0;
            while (i < lines.Length)
            {
                if (lines[i].ToLower().StartsWith(SaveLoad.MY_URL.ToLower()))
                {
                    break;
                }
                if (i == lines.Length-1)
                {
                    Application.LoadLevel("NewScene");
                }
                i++;
            }
        }
        catch (Exception)
        {
            Application.LoadLevel("NewScene");
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // Once PLAY moves the title camera to x = 10000, this menu stops drawing and the Opening
        // GUI takes over.
        if (!(GameObject.Find("CameraTitle").transform.position.x < 10000))
            return;
        if (GUI.Button(new Rect(Screen.width-100, Screen.height/2, 100, 50), "PLAY"))
        {
            GameObject.Find("CameraTitle").transform.position = new Vector3(10000, 0, 0);
        }
        else
        if (GUI.Button(new Rect(Screen.width-100, Screen.height/2+50, 100, 50), "LOAD"))
        {
            SaveLoad.loadData();
        }
        else
        if (Application.platform != RuntimePlatform.OSXWebPlayer &&
            Application.platform != RuntimePlatform.WindowsWebPlayer &&
            GUI.Button(new Rect(Screen.width-100, Screen.height/2+100, 100, 50), "QUIT"))
        {
            Application.Quit();
        }
        else
        if (GUI.Button(new Rect(10, Screen.height-35, 50, 30), "HOME"))
        {
                Application.OpenURL(SaveLoad.MY_URL);
        }
        
        GUI.Box(new Rect(70, Screen.height-39, 100, 35), "Volume");
        SaveLoad.VOLUME = GUI.HorizontalSlider(new Rect(70, Screen.height-20, 100, 30), SaveLoad.VOLUME, 0, 1);
        AudioListener.volume  = SaveLoad.VOLUME;

                GUI.Label(new Rect(Screen.width-300, Screen.height-60, 300, 100),
                copyrightImg);
    }

    public virtual void Main()
    {
    }

}
