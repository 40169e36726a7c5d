/*
 * Menu actions that quit the application or reload MMA_GameScene.
 */
using UnityEngine;

public class EXITgame : MonoBehaviour {



	public void ExitGame()
    {
        Application.Quit();
    }

    public void RestartLevel()
    {
        Application.LoadLevel("MMA_GameScene");
    }
}
