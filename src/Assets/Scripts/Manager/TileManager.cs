/*
 * Keeps a lazily found or created instance that records the first and last tiles touched during a
 * mouse drag, filled in by Quad, and on release turns them into the wall rotation Quad reads.
 */
using UnityEngine;

public class TileManager : MonoBehaviour
{
    public GameObject firstClickTile;
    public GameObject lastClickTile;

    public Vector3 rotate;

    private static TileManager _instance;
    public static TileManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<TileManager>();
            }
            if (_instance == null)
            {
                _instance = new GameObject("TileManager").AddComponent<TileManager>();
            }
            return _instance;
        }
    }

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetMouseButtonUp(0))
        {
            // A drag that changes z, say from z 0 to z 3, yields 90 degrees; a drag only along x
            // yields 0.
            if (Mathf.Abs(lastClickTile.transform.position.z - firstClickTile.transform.position.z) >= 0.01f)
            {
                rotate.y = 90;
            }
            else
            {
                rotate.y = 0;
            }
        }
    }
}
