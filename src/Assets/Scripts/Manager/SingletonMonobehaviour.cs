/*
 * Gives each subclass type T one shared instance, since the static fields exist separately per T.
 * Instance returns the cached object, else finds one in the scene, else creates a named GameObject
 * carrying T and keeps it across loads. After quit, or after the cached instance is destroyed,
 * Instance returns null.
 */
using UnityEngine;

// 싱글톤을 상속 받는 클래스 뿐만 아니라 싱글톤을 상속 받는 클래스를 상속받는 모든 클래스에서 싱글톤 사용...
public class SingletonMonobehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    private static bool m_ShuttingDown = false;
    private static object m_Lock = new object();
    private static T m_Instance;

    public void Awake()
    {
        DontDestroyOnLoad(gameObject);

        // m_Instance is set only by the Instance getter, so an object is destroyed here only if
        // something read Instance earlier.
        if (m_Instance != null)
        {
            DestroyImmediate(gameObject);
        }
    }

    public static T Instance
    {
        get
        {
            if (m_ShuttingDown)
            {
                return null;
            }

            lock (m_Lock)
            {
                if (m_Instance == null)
                {
                    m_Instance = (T)FindObjectOfType(typeof(T));

                    if (m_Instance == null)
                    {
                        GameObject singletonObject = new GameObject();
                        m_Instance = singletonObject.AddComponent<T>();
                        singletonObject.name = typeof(T).ToString() + " (Singleton)";

                        DontDestroyOnLoad(singletonObject);
                    }
                }

                return m_Instance;
            }
        }
    }

    private void OnApplicationQuit()
    {
        m_ShuttingDown = true;
    }

    private void OnDestroy()
    {
        if (m_Instance == this)
            m_ShuttingDown = true;
    }
}
