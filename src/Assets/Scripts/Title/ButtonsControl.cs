/*
 * Title-screen button handlers: one starts loading "StoryScene" through LoadingSceneManager, and
 * the other quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonsControl : MonoBehaviour
{
    //게임시작
    public void GameStart()
    {
        LoadingSceneManager.StartLoadManager("StoryScene");
    }
    //게임종료
    public void GameQuit()
    {
        Application.Quit();
    }
}
