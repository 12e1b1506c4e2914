/*
 * Drives one placed cat unit: it keeps a screen-space health bar over the cat, copies its stats
 * from a card row, and runs a loop of Idle, Battle and Dead coroutines. Enemies add themselves to
 * aggroedMonster, and that list's count moves the cat between Idle and Battle.
 * IsAggroedMonsterEnable lets callers keep the list under AggroCount. Damage lowers health and
 * switches the cat to Dead, and 30 seconds later it revives at full health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Cat : MonoBehaviour
{
    public enum CatState
    {
        Idle,
        Battle,
        Dead
    }
    
    public GameObject healthBarPrefab;
    public GameObject healthBar;
    public GameObject canvas;
    public Image healthGauge;

    public CatState state;

    public CatData data;
    public float currHealth;
    public List<GameObject> aggroedMonster;

    private void Start()
    {
        canvas = GameObject.Find("Canvas");
        healthBar = Instantiate(healthBarPrefab, canvas.transform);
        // Index 1 takes the second Image found in the prefab's hierarchy and uses it as the fill
        // gauge, so the prefab needs at least two Images.
        healthGauge = healthBar.GetComponentsInChildren<Image>()[1];
        // The first placement uses the top camera; Update picks the camera again every frame.
        healthBar.transform.position = CameraManager.Instance.topCam.WorldToScreenPoint(this.transform.position + new Vector3(0, 0.8f, 0));
        
        StartCoroutine(Run());
    }

    private void Update()
    {
        // The bar follows the cat in the screen space of the camera for the current mode: the main
        // camera while playing, the top camera otherwise. The 0.8 offset lifts it above the cat.
        if (GameManager.Instance.gameMode == GAMEMODE.PLAYING)
        {
            healthBar.transform.position = CameraManager.Instance.mainCam.WorldToScreenPoint(this.transform.position + new Vector3(0, 0.8f, 0));
        }
        else
        {
            healthBar.transform.position = CameraManager.Instance.topCam.WorldToScreenPoint(this.transform.position + new Vector3(0, 0.8f, 0));
        }
    }

    public void SetData(C_CardUnit dbdata)
    {
        data.name = dbdata.Name;
        data.Attack = dbdata.Power;
        data.Defense = dbdata.Defense;
        data.Health = dbdata.Health;
        data.AggroTime = dbdata.AggroTime;
        data.AggroCount = dbdata.Aggro;
        data.AttackSpeed = dbdata.AttackSpeed;
        data.isActive = true;
        // This only sets the initial capacity; the list does not enforce AggroCount, so callers
        // check IsAggroedMonsterEnable before adding.
        aggroedMonster = new List<GameObject>(data.AggroCount);
        this.currHealth = data.Health;
    }

    /// <summary>
    /// True while there is room for another enemy: with AggroCount 2 and two enemies already listed
    /// it returns false.
    /// </summary>
    public bool IsAggroedMonsterEnable()
    {
        return aggroedMonster.Count<data.AggroCount;
    }

    /// <summary>
    /// Mirrors data.isActive, which Damage clears on death and Dead sets again on revival.
    /// </summary>
    public bool IsAlive()
    {
        return data.isActive;
    }

    public void Damage(float attack)
    {
        // Defense is subtracted flatly and the result never goes below zero: attack 10 against
        // defense 4 removes 6 health, attack 3 removes nothing.
        currHealth -= Mathf.Max(0, attack - data.Defense);
        healthGauge.fillAmount = currHealth / data.Health;
        if (currHealth <= 0)
        {
            state = CatState.Dead;
            data.isActive = false;
        }
    }

    /// <summary>
    /// Starts the coroutine for the current state and waits for it to finish. Each state coroutine
    /// loops until state changes, so the outer loop then starts the coroutine for the new state.
    /// </summary>
    IEnumerator Run()
    {
        while (true)
        {
            switch (state)
            {
                case CatState.Idle:
                    yield return StartCoroutine(Idle());
                    break;
                case CatState.Battle:
                    yield return StartCoroutine(Battle());
                    break;
                case CatState.Dead:
                    yield return StartCoroutine(Dead());
                    break;
            }
        }
    }

    IEnumerator Idle()
    {
        while (state == CatState.Idle)
        {
            // Yields first, so the enemy count is checked from the frame after entering Idle.
            yield return null;
            if(aggroedMonster.Count > 0)
            {
                state = CatState.Battle;
            }
        }
    }

    IEnumerator Battle()
    {
        float attackTimer = 0f;
        // If no enemies are left it returns to Idle. Otherwise, while not paused, it hits every
        // listed enemy once each 1/AttackSpeed seconds; AttackSpeed 2 gives an attack every 0.5 s.
        while (state == CatState.Battle)
        {
            if(aggroedMonster.Count == 0)
            {
                state = CatState.Idle;
            }
            else if (!GameManager.Instance.isPause)
            {
                attackTimer += Time.deltaTime;

                // A zero speed is replaced by 1 so the interval never divides by zero; the change
                // is written into data and persists.
                if (data.AttackSpeed == 0f)
                {
                    data.AttackSpeed = 1f;
                }

                if (attackTimer >= 1.0f / data.AttackSpeed)
                {
                    this.GetComponent<Animator>().SetTrigger("isAttacking");
                    for (int i = 0; i < aggroedMonster.Count; i++)
                    {
                        aggroedMonster[i].GetComponent<Enemy>().Damage(data.Attack);
                    }
                    attackTimer = 0f;
                }
            }
            yield return null;
        }
    }

    IEnumerator Dead()
    {
        float aliveTimer = 0f;
        while (state == CatState.Dead)
        {
            yield return null;
            // The dead flag is set again on every frame of this state.
            this.GetComponent<Animator>().SetBool("isDead", true);
            aliveTimer += Time.deltaTime;
            // After 30 seconds of accumulated time the cat revives active, at full health, with a
            // refilled gauge, and back in Idle. This timer has no pause check, unlike Battle.
            if(aliveTimer >= 30f)
            {
                data.isActive = true;
                this.GetComponent<Animator>().SetBool("isDead", false);
                state = CatState.Idle;
                this.currHealth = data.Health;
                healthGauge.fillAmount = currHealth / data.Health;
            }
        }
    }
}
