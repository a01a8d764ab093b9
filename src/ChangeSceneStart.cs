/*
 * Replaces the current scene with the scene named "Game" whenever NextScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeSceneStart : MonoBehaviour
{
    public void NextScene(string sceneName)
    {
        SceneManager.LoadScene("Game");
    }
}
