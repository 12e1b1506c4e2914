/*
 * Flips GameManager's pause flag each time Space goes down during a call to UpdateGameInput.
 */
using UnityEngine;

public class InputManager : MonoBehaviour
{
    public void UpdateGameInput()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            GameManager.Instance.isPause = !GameManager.Instance.isPause;
        }
    }
}
