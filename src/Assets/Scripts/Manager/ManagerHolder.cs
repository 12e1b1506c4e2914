/*
 * Holds references to the game's managers on one singleton object and pumps game input each frame
 * through inputManager when it is assigned.
 */
using UnityEngine;
public class ManagerHolder : SingletonMonobehaviour<ManagerHolder>
{
    public GameManager gameManager;
    public InputManager inputManager;
    public StageManager stageManager;
    public CameraManager cameraManager;
    public UnitManager unitManager;
    public DeckManager deckManager;
	private void Update()
	{
        if (inputManager != null)
        {
            inputManager.UpdateGameInput();
        }
	}
}
