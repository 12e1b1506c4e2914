/*
 * Controls one enemy that walks from the stage's entrance tile to its exit along an AILerp path
 * and fights cats in rooms it passes. A state loop runs Move, Search, Battle and Dead coroutines.
 * Entering a new room triggers Search, which attaches the enemy to the first living cat there that
 * has aggro room and has not already been fought. Battle trades damage until that cat's AggroTime
 * runs out, then searches again. Reaching the exit or dying destroys the object, and OnDisable
 * reports it to StageManager and detaches it from its cat.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Pathfinding;

public class Enemy : MonoBehaviour
{
    public enum EnemyState
    {
        Move,
        Search,
        Battle,
        Dead
    }

    public GameObject healthBarPrefab;
    public GameObject healthBar;
    public GameObject canvas;
    public Image healthGauge;

    public EnemyState state;

    public List<GameObject> aggroedCat = new List<GameObject>();
    public GameObject currAggroCat;

    public EnemyData enemyData;
    public float currHealth;

    public int currRoomNum;

    private AILerp lerp;

    private void Start()
    {
        canvas = GameObject.Find("Canvas");
        this.currHealth = enemyData.Health;
        lerp = GetComponent<AILerp>();
        // Overrides the spawn position with the entrance tile and sets the exit tile as the
        // destination; enter and exit each hold two indices into the current stage's tiles grid.
        int[] enterIndex = StageManager.Instance.GetCurrStage().enter;
        this.transform.position = StageManager.Instance.GetCurrStage().tiles[enterIndex[0], enterIndex[1]].transform.position;
        int[] exitIndex = StageManager.Instance.GetCurrStage().exit;
        lerp.destination = StageManager.Instance.GetCurrStage().tiles[exitIndex[0], exitIndex[1]].transform.position;

        healthBar = Instantiate(healthBarPrefab, canvas.transform);
        // As with the cat, the second Image in the prefab hierarchy serves as the fill gauge.
        healthGauge = healthBar.GetComponentsInChildren<Image>()[1];

        // Starts path computation toward the exit destination set above.
        lerp.SearchPath();

        StartCoroutine(Run());
    }


    /// <summary>
    /// Copies a data row into enemyData and resets currHealth to the new maximum.
    /// </summary>
    public void SetData(C_EnemyData data)
    {
        enemyData.ID = data.ID;
        enemyData.Name = data.name;
        enemyData.Attack = data.Attack;
        enemyData.Defense = data.Defense;
        enemyData.Health = data.Helath;
        enemyData.CriticalPercent = data.CriticalPercent;
        enemyData.AttackSpeed = data.AttackSpeed;
        enemyData.Type = data.Type;
        enemyData.Grade = data.Grade;
        enemyData.AttackCount = data.AttackCount;
        enemyData.SkillGauge = data.SkillGauge;
        enemyData.SkillID = data.Skill;
        this.currHealth = enemyData.Health;
    }

    public void FixedUpdate()
    {
        // Reaching the exit destroys the enemy without passing through Dead; OnDisable still
        // reports it through DeleteEnemy.
        if (lerp.reachedDestination)
        {
            Destroy(this.gameObject);
        }
        // The 1.2 offset places the bar above the enemy in the main camera's screen space.
        healthBar.transform.position = CameraManager.Instance.mainCam.WorldToScreenPoint(this.transform.position + new Vector3(0, 1.2f, 0));
    }
    
    /// <summary>
    /// Starts the coroutine for the current state and waits for it; each one returns once state
    /// changes.
    /// </summary>
    IEnumerator Run()
    {
        while (true)
        {
            switch (state)
            {
                case EnemyState.Move:
                    yield return StartCoroutine(Move());
                    break;
                case EnemyState.Search:
                    yield return StartCoroutine(Search());
                    break;
                case EnemyState.Battle:
                    yield return StartCoroutine(Battle());
                    break;
                case EnemyState.Dead:
                    yield return StartCoroutine(Dead());
                    break;
            }
        }
    }

    /// <summary>
    /// Only switches AILerp movement on or off to match the pause flag; AILerp does the walking.
    /// The loop ends when OnTriggerEnter sets state to Search.
    /// </summary>
    IEnumerator Move()
    {
       
        while (state == EnemyState.Move)
        {
            if(GameManager.Instance.isPause == true)
            {
                lerp.canMove = false;
            }
            else
            {
               lerp.canMove = true;
            }
            yield return null;
        }
    }

    IEnumerator Search()
    {
        // Stops walking while the room is scanned. GetRoom is passed currRoomNum - 1, so room
        // number 1 becomes 0.
        lerp.canMove = false;
        Room room = StageManager.Instance.GetCurrStage().GetRoom(currRoomNum - 1);

        for (int i = 0; i < room.cats.Count; i++)
        {
            var cat = room.cats[i].GetComponent<Cat>();
            //죽었으면 안되고, 공격대상이 가득 차있지 않아야하고, 이미 어그로 시도했던 놈이면 안됨
            if (cat.IsAlive() && cat.IsAggroedMonsterEnable() && !aggroedCat.Contains(room.cats[i]))
            {
                // The first eligible cat is chosen, and the enemy adds itself to that cat's list
                // so the cat attacks it in return.
                currAggroCat = room.cats[i];
                currAggroCat.GetComponent<Cat>().aggroedMonster.Add(this.gameObject);
                break;
            }
        }
        // If a cat was found, the enemy fights it, standing one unit along world z from the cat
        // and facing it. If none was found, it resumes walking and forgets which cats it has
        // fought, so the next room starts with an empty history.
        if (currAggroCat != null)
        {
            state = EnemyState.Battle;
            this.transform.position =( currAggroCat.gameObject.transform.position + Vector3.forward);
            this.transform.LookAt(currAggroCat.transform);
        }
        else
        {
            state = EnemyState.Move;
            aggroedCat.Clear();
        }
        while (state == EnemyState.Search)
        {
            
            yield return null;
        }
    }

    IEnumerator Battle()
    {
        lerp.canMove = false;
        float battleTimer = 0f;
        float attackTimer = 0f;
        // Both timers advance only while unpaused. Attacks fire once each 1/AttackCount seconds,
        // so AttackCount 4 gives an attack every 0.25 s, and a zero count is raised to 1 to avoid
        // division by zero.
        while(state == EnemyState.Battle)
        {
            if (!GameManager.Instance.isPause)
            {
                battleTimer += Time.deltaTime;
                attackTimer += Time.deltaTime;

                if (enemyData.AttackCount == 0)
                {
                    enemyData.AttackCount = 1;
                }

                if (attackTimer >= 1f / enemyData.AttackCount)
                {
                    currAggroCat.GetComponent<Cat>().Damage(enemyData.Attack);
                    attackTimer = 0f;
                }

                // Once the cat's AggroTime has passed (3 gives a 3-second fight), the enemy
                // records the cat as fought, leaves its list and searches the same room again for
                // another cat.
                if (battleTimer >= currAggroCat.GetComponent<Cat>().data.AggroTime)
                {
                    aggroedCat.Add(currAggroCat);
                    this.currAggroCat.GetComponent<Cat>().aggroedMonster.Remove(this.gameObject);
                    currAggroCat = null;
                    state = EnemyState.Search;
                }
            }
            yield return null;
        }
    }

    IEnumerator Dead()
    {
        // Destroy takes effect at the end of the frame; OnDisable then handles the bookkeeping.
        Destroy(this.gameObject);
        yield return null;
    }

    public void OnTriggerEnter(Collider other)
    {
        // Only room tiles count, and only a change of room number starts a search, so crossing
        // several tiles of one room searches once.
        if (other.gameObject.CompareTag("Tile") && other.gameObject.GetComponent<Tile>().data.tileType == TILETYPE.ROOM)
        {
             if(this.currRoomNum != other.gameObject.GetComponent<Tile>().data.RoomNum)
            {
                this.currRoomNum = other.gameObject.GetComponent<Tile>().data.RoomNum;
                state = EnemyState.Search;
            }
        }
    }
    
    public void Damage(float attack)
    {
        // Uses the same flat defense reduction as Cat.Damage. The state check ensures rewards are
        // paid once, even if more hits land before Destroy runs.
        currHealth -= Mathf.Max(0, attack- enemyData.Defense);
        healthGauge.fillAmount = currHealth / enemyData.Health;
        if (currHealth <= 0 && state != EnemyState.Dead)
        {
            state = EnemyState.Dead;

            // Grades are tested from low to high and each branch returns, so a kill pays exactly
            // one tier. Grade 2 or below gives 1 cost, plus a card when Random.Range(0,100) yields
            // 0 to 50. Grade 3 gives 2 cost, plus one or two cards on the same roll. Grade 4 gives
            // 3 cost and 2 cards. Grade 5 gives 3 cost and 3 cards. Higher grades give nothing.
            if(this.enemyData.Grade <= 2)
            {
                DeckManager.Instance.CostUp(1);
                if(Random.Range(0,100) <= 50)
                {
                    DeckManager.Instance.AddCard();
                }
				return;
            }
            if (enemyData.Grade <= 3)
            {
				DeckManager.Instance.CostUp(2);
				if (Random.Range(0, 100) <= 50)
				{
					for (int i = 0; i < Random.Range(1,3); i++)
					    DeckManager.Instance.AddCard();
				}
				return;
            }
            if (enemyData.Grade <= 4)
            {
				DeckManager.Instance.CostUp(3);
                DeckManager.Instance.AddCard();
				DeckManager.Instance.AddCard();
				return;
            }
            if (enemyData.Grade <= 5)
            {
				DeckManager.Instance.CostUp(3);
				DeckManager.Instance.AddCard();
				DeckManager.Instance.AddCard();
				DeckManager.Instance.AddCard();
			}
        }
    }

    private void OnDisable()
    {
        // DeleteEnemy counts this enemy as finished and drops it from the wave list, which lets
        // StageManager end the wave once the list is empty; it is skipped when no StageManager
        // instance exists.
        if (StageManager.Instance != null)
            StageManager.Instance.DeleteEnemy(this.gameObject);
        // The health bar lives under the canvas, not under the enemy, so it must be destroyed
        // separately.
        DestroyImmediate(healthBar);
        // Detaches from the cat still being fought so the cat stops attacking a removed object.
        if(currAggroCat != null)
        currAggroCat.GetComponent<Cat>().aggroedMonster.Remove(this.gameObject);
    }
}
