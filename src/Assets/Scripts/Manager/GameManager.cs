/*
 * Holds the game mode, starting at BUILD, and the pause flag that InputManager toggles.
 */
using UnityEngine;

public class GameManager : SingletonMonobehaviour<GameManager>
{
    public GAMEMODE gameMode = GAMEMODE.BUILD;
    public bool isPause;
}
