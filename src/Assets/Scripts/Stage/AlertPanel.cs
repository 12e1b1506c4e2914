/*
 * Hides its own GameObject about one second after each activation, counting frame time in a
 * coroutine that restarts every time the panel is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AlertPanel : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine(ShowTime(1.0f));
    }

    IEnumerator ShowTime(float time = 1.0f)
    {
        float timer = 0f;
        while(timer <= time)
        {
            timer += Time.deltaTime;
            yield return null;
        }
        gameObject.SetActive(false);
    }
}
