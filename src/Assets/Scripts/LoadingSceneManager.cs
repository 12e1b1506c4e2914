/*
 * Hands off between scenes through a static scene name: StartLoadManager stores the target and
 * opens LoadScene, whose manager then shows a random tip and loads the target in the background.
 * Activation is held back, so the bar fills by elapsed time rather than load progress, and the new
 * scene switches in only after forcedTime seconds. F1 loads TitleScene instead.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingSceneManager : MonoBehaviour
{
    public Slider LoadSlider;

    static string SceneName;
    float timeNow = 0;
    [SerializeField]
    int forcedTime = 10;

    public string[] loadTipString = new string[5] {"마녀는 고양이를 사랑합니다.",
    "카드의 종류에는 이미저리, 유닛, 퍼니처 카드가 있습니다.",
    "마녀의 고양이는 총 7마리입니다.",
    "스페이스바를 누르면 일시정지를 할 수 있습니다.",
    "베타 테스트 버전이므로 버그가 존재합니다 ㅜ"};

    public Text loadingTipText;

	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.F1))
		{
			GotoStart();
		}
	}

    void Start ()
    {
        loadingTipText.text = loadTipString[Random.Range(0, loadTipString.Length)];
		StartCoroutine(LoadAsyncSceneCorutine());
    }
    public void GotoStart()
    {
        SceneManager.LoadSceneAsync("TitleScene");
    }
    public static void StartLoadManager(string nextScene)
    {
        SceneName = nextScene;
        SceneManager.LoadScene("LoadScene");
    }
    IEnumerator LoadAsyncSceneCorutine()
    {
        var operation = SceneManager.LoadSceneAsync(SceneName);
        operation.allowSceneActivation = false;

        while (!operation.isDone) {
            timeNow += Time.deltaTime;
            // Progress is time-based: with forcedTime 10, after 5 seconds the slider shows 0.5.
            LoadSlider.value = timeNow / forcedTime;
            if (timeNow >= forcedTime) {
                operation.allowSceneActivation = true;
                timeNow = 0;
            }
            yield return null;
        }
    }
}
