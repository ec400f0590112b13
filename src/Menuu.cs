/*
 * The same scene-switching handlers with an extra Cut scene; each takes no arguments, so each can
 * be bound to a UI button event.
 */
using UnityEngine;
using UnityEngine.Audio;

public class Menuu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

    }

    public void Menu() { Application.LoadLevel("Menu"); }
    public void GameOver() { Application.LoadLevel("GameOver"); }
    public void Cut() { Application.LoadLevel("Cut"); }
    public void Victory() { Application.LoadLevel("Victory"); }
    public void Game() { Application.LoadLevel("Game"); }
    public void Quit() { Application.Quit(); }

}
