/*
 * Colors the game-over text red and draws a Replay button at the lower right that reloads the
 * MenuTitle scene.
 */
using UnityEngine;

using System;

[Serializable]
public class GameOver : MonoBehaviour
{
    public GameOver()
    {
    }

    public virtual void Start()
    {
        GameObject.Find("TxtGameOver").renderer.material.color = Color.red;
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width-110, Screen.height-60, 100, 50), "Replay"))
            Application.LoadLevel("MenuTitle");
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
