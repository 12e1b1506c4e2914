/*
 * Turns a mouse drag across tiles into walls. Every Quad sees the same mouse input, so all arm on
 * press; while held, each hovered quad turns red and reports itself to TileManager as last tile,
 * the first one also as first. On release every quad resets its colour, and each hovered one
 * spawns wallObject with TileManager's rotation.
 */
using UnityEngine;

public class Quad : MonoBehaviour
{
    bool isClicked;
    bool isMouseOver;
    public GameObject wallObject;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            isClicked = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            isClicked = false;
            GetComponent<MeshRenderer>().material.color = new Color(1, 1, 1, 0.09803922f);

            if (isMouseOver)
            {
                Instantiate(wallObject, transform.position, Quaternion.Euler(TileManager.Instance.rotate));
                isMouseOver = false;
                TileManager.Instance.firstClickTile = null;
                TileManager.Instance.lastClickTile = null;
            } 
        }
    }
    void OnMouseOver()
    {
        if (isClicked)
        {
            if (TileManager.Instance.firstClickTile == null)
            {
                TileManager.Instance.firstClickTile = gameObject;
            }
             TileManager.Instance.lastClickTile = gameObject;
            GetComponent<MeshRenderer>().material.color = Color.red;
            isMouseOver = true;
        }
    }
}
