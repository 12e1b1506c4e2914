/*
 * Holds the main and top cameras that the tutorial builder assigns.
 */
using UnityEngine;

public class CameraManager : SingletonMonobehaviour<CameraManager>
{
    public Camera mainCam;
    public Camera topCam;
}
