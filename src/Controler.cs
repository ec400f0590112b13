/*
 * Scene-switching handlers: each public method loads one scene by name or quits, and no state is
 * kept between calls.
 */
using UnityEngine;

public class Controler: MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}

    public void Menu() { 
        Application.LoadLevel("Menu"); 
    }

    public void GameOver() { 
        Application.LoadLevel("GameOver"); 
    }

    public void Victory() {
        Application.LoadLevel("Victory"); 
    }

    public void Game() { 
        Application.LoadLevel("Game"); 
    }

    /// <summary>
    /// Application.Quit has no effect when running inside the Unity editor.
    /// </summary>
    public void Quit() { 
        Application.Quit(); 
    }
}
