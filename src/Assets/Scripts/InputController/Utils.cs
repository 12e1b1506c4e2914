/*
 * Shared helpers: PRS bundles a position, rotation and scale. Utils exposes the identity rotation
 * and the mouse position projected into world space through the main camera.
 */
using UnityEngine;

[System.Serializable]
public class PRS
{
    public Vector3 pos;
    public Quaternion rot;
    public Vector3 scale;

    public PRS(Vector3 pos, Quaternion rot, Vector3 scale)
    {
        this.pos = pos;
        this.rot = rot;
        this.scale = scale;
    }
}

public class Utils
{
    public static Quaternion QI { get { return Quaternion.identity; } }
    public static Vector3 MousePos
    {
        get
        {
            // Setting z to zero keeps the point on the z = 0 plane, whatever depth
            // ScreenToWorldPoint returns.
            Vector3 _mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            _mousePos.z = 0f;
            return _mousePos;
        }
    }
}
