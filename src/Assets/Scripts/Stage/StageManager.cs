/*
 * Singleton that runs the stage cycle: it builds Stage objects from the stage table, shows the
 * first one, and alternates a timed build phase with a wave phase. When the build timer runs out,
 * FixedUpdate switches to PLAYING, totals the wave's spawn counts and starts the wave. While
 * playing, it spawns each wave entry once waveTimer reaches that entry's spawnTime. Enemies leave
 * the enemies list through DeleteEnemy; once every entry has spawned and the list is empty,
 * NextPhase returns to building or clears the stage.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;

public class StageManager : SingletonMonobehaviour<StageManager>
{
    [SerializeField] public float maxTimer = 30f;
    [SerializeField]
    public GameObject waveInfoUI;
    public Text currWaveInfo;
    public Text enemyCount;
    public Text currHp;
    public int currEnemyCount;
    int maxEnemyCount;

    public GameObject enter;
    public GameObject exit;

    public GameObject errorMsg;
    public Text errorMsgText;

    public GameObject stageClear;
    public Text timerText;
    public Image timerImage;
    public GameObject timerParent;

    public GameObject buildModePanel;
    public GameObject buildTypePanel;

    public GameObject grid;

    /// <summary>
    /// Current wave number, starting at 1 and used as the key into waveData; it returns to 1 after
    /// the last phase.
    /// </summary>
    int phase = 1;

    public GameObject tilePrefab;

    public int currStage = 0;
    public int currSpawnIndex = 0;
    public float waveTimer = 0f;
    public float nextSpawnTime = 0f;

    public float buildTimer = 0f;

    public List<Stage> stages = new List<Stage>();
    public List<GameObject> enemies = new List<GameObject>();

    void Start()
    {
        for (int i = 0; i < C_StageInfo.CountEntities; i++)
        {
            C_StageInfo data = C_StageInfo.GetEntity(i);
            DeckManager.Instance.StopWave();

            // One Stage is created per table row, sized by its rows and columns.
            stages.Add(new Stage(data.row, data.col));
            stages[i].WaveInfoName = data.WaveInfoSheetName;
            stages[i].StageSheetName = data.StageInfoSheetName;
            stages[i].StagePhaseName = data.StageInfoPhase;
            stages[i].maxPhase = data.MaxWave;
        }
        // Only the first stage is built and shown. The grid is scaled to its row and column counts
        // and the texture is tiled by the same numbers, so a 10 by 8 stage repeats the texture 10
        // by 8 times.
        stages[0].NewStage();
        grid.transform.localScale = new Vector3(stages[0].numOfRows, stages[0].numOfCols);
        grid.GetComponent<Renderer>().material.mainTextureScale = new Vector2(stages[0].numOfRows, stages[0].numOfCols);

        
        int[] enterIndex = GetCurrStage().enter;
        var enterPosition = GetCurrStage().tiles[enterIndex[0], enterIndex[1]].data.position;
        int[] exitIndex = GetCurrStage().exit;
        var exitPosition = GetCurrStage().tiles[exitIndex[0], exitIndex[1]].data.position;

        // The entrance and exit markers are moved onto the stored world positions of those tiles.
        enter.transform.position = enterPosition;
        exit.transform.position = exitPosition;
    }

    public void BuildWall(int x, int y)
    {
        stages[currStage].BuildWall(x, y);
    }

    public void BuildDoor(int x, int y)
    {
        stages[currStage].BuildDoor(x, y);
    }

    public void DeleteWall(int x, int y)
    {
        stages[currStage].DeleteTile(x, y);
    }

    public Stage GetCurrStage()
    {
        return stages[currStage];
    }

    public void StageClear()
    {
        GameManager.Instance.gameMode = GAMEMODE.STAGECLEAR;
        stageClear.SetActive(true);
    }

    /// <summary>
    /// Returns to build mode, re-enables the build UI and top camera, and advances phase. Past
    /// maxPhase (phase 4 with maxPhase 3, for example) it resets phase to 1 and clears the stage.
    /// </summary>
    public void NextPhase()
    {
        GameManager.Instance.gameMode = GAMEMODE.BUILD;

        DeckManager.Instance.StopWave();

        timerParent.SetActive(true);
        buildModePanel.gameObject.SetActive(true);
        buildTypePanel.gameObject.SetActive(true);
        CameraManager.Instance.topCam.gameObject.SetActive(true);
        phase++;
        waveInfoUI.SetActive(false);
        if (stages[currStage].maxPhase < phase)
        {
            phase = 1;
            StageClear();
        }
    }

    public void SpawnEnemy()
    {
        // Spawns every enemy of the current wave entry, so spawnCount 3 creates three; the caller
        // advances currSpawnIndex.
        var wave = GetCurrStage().waveData[phase];
        for (int i = 0; i < wave[currSpawnIndex].spawnCount; i++)
        {
            enemies.Add(UnitManager.Instance.CreateEnemy(wave[currSpawnIndex].spawnEnemyID));
        }
    }

    public void BuildSkip()
    {
        // Puts the timer one second short of the limit, so the countdown shows 1 and the build
        // phase ends about one second later.
        buildTimer = maxTimer - 1;
    }

    public void DeleteEnemy(GameObject enemy)
    {
        // currEnemyCount counts finished enemies (killed or escaped), not living ones, and is
        // shown as finished / total.
        currEnemyCount++;
        enemies.Remove(enemy);
        enemyCount.text = string.Format("{0} / {1}", currEnemyCount, maxEnemyCount);
    }


    public void FixedUpdate()
    {
        // Both blocks can run in the same fixed step, so the tick that ends the build phase
        // already runs the first wave check.
        if(GameManager.Instance.gameMode == GAMEMODE.BUILD && !GameManager.Instance.isPause)
        {
            buildTimer += Time.fixedDeltaTime;

            timerText.text = string.Format("{0:F0}", (maxTimer - buildTimer));
            // The fill drops from 1 to 0 as buildTimer nears maxTimer: at 20 of 30 seconds it
            // shows 10 and one third.
            timerImage.fillAmount = (maxTimer - buildTimer) / maxTimer;

            if(buildTimer >= maxTimer)
            {
                GameManager.Instance.gameMode = GAMEMODE.PLAYING;

                buildTimer = 0f;
                timerParent.SetActive(false);
                CameraManager.Instance.topCam.gameObject.SetActive(false);
                buildModePanel.gameObject.SetActive(false);
                buildTypePanel.gameObject.SetActive(false);

                waveInfoUI.SetActive(true);

                // Totals the wave's spawn counts so the counter can show progress out of the full
                // wave.
                maxEnemyCount = 0;
                currEnemyCount = 0;
                for (int i = 0; i < GetCurrStage().waveData[phase].Count; i++)
                {
                    maxEnemyCount += GetCurrStage().waveData[phase][i].spawnCount;
                }
                enemyCount.text = string.Format("{0} / {1}", currEnemyCount, maxEnemyCount);
                currWaveInfo.text = string.Format("Wave : {0} / {1}", phase, GetCurrStage().waveData.Count);
                DeckManager.Instance.StartWave();
            }
        }

        if(GameManager.Instance.gameMode == GAMEMODE.PLAYING && !GameManager.Instance.isPause)
        {
            // nextSpawnTime starts at 0, so in the first wave the first entry spawns on the first
            // playing tick.
            if(nextSpawnTime <= waveTimer)
            {
                //한 웨이브가 끝나면
                if(currSpawnIndex >= GetCurrStage().waveData[phase].Count)
                {
                    //다음페이즈
                    if(enemies.Count == 0)
                    {
                        // NextPhase has already advanced phase, so the next spawn time is read
                        // from the new phase's first entry; waveTimer stays frozen during building
                        // because it only advances while playing.
                        NextPhase();
                        currSpawnIndex = 0;
                        waveTimer = 0;
                        nextSpawnTime = GetCurrStage().waveData[phase][currSpawnIndex].spawnTime;
                    }
                }
                else
                {
                    SpawnEnemy();
                    currSpawnIndex++;
                    // The bound check avoids reading past the last entry; nextSpawnTime then keeps
                    // its old value, so the next tick goes straight to the end-of-wave check.
                    if(currSpawnIndex < GetCurrStage().waveData[phase].Count)
                    {
                        nextSpawnTime = GetCurrStage().waveData[phase][currSpawnIndex].spawnTime;
                    }
                }
            }
            // Spawn times are measured from the start of the wave, since waveTimer is reset at
            // each phase change.
            waveTimer += Time.fixedDeltaTime;
        }
    }
}
