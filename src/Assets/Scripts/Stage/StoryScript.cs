/*
 * Steps through story panels with a Next button, showing one panel at a time, and loads the next
 * scene after the last panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StoryScript : MonoBehaviour
{
    public int currTextIndex;
    public Button NextButton;
    public GameObject[] StoryText;
    private Vector3 originPos;

    public string nextSceneName;

    private void Awake()
    {
        originPos = NextButton.gameObject.transform.position;
        NextButton.onClick.AddListener(() =>
        {
            // Hides the current panel and shows the next; on the last panel the click loads
            // nextSceneName instead.
            if (currTextIndex < StoryText.Length - 1)
            {
                // In the tutorial scene, from the third-to-last panel on, the button is moved to a
                // screen height of 540.
                if (SceneManager.GetActiveScene().name == "TutorialStoryScene" && currTextIndex >= StoryText.Length - 3)
                    NextButton.gameObject.transform.position = new Vector3(NextButton.gameObject.transform.position.x, 540, NextButton.gameObject.transform.position.z);
                StoryText[currTextIndex++].SetActive(false);
                StoryText[currTextIndex].gameObject.SetActive(true);
            }
            else
            {
                LoadingSceneManager.StartLoadManager(nextSceneName);
            }
        });
    }
}
