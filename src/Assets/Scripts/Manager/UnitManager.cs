/*
 * EnemyWaveData is one spawn entry: which enemy, when and how many. UnitManager builds units from
 * table rows: it finds the row with the matching ID, instantiates a prefab for it and hands the
 * row to the unit's SetData. Enemy prefabs come from Resources at Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EnemyWaveData
{
    [SerializeField]
    public string spawnEnemyID;
    [SerializeField]
    public float spawnTime;
    [SerializeField]
    public int spawnCount;
}

public class UnitManager : SingletonMonobehaviour<UnitManager>
{
    public List<GameObject> enemies;

    public List<GameObject> cat;

    public void Awake()
    {
        GameObject[] loadGameObjs = Resources.LoadAll<GameObject>("Prefabs/Enemy/");
        enemies = new List<GameObject>(loadGameObjs.Length);
        enemies.AddRange(loadGameObjs);
    }

    public GameObject CreateEnemy(string id)
    {
        C_EnemyData data = null;
        // Linear search by ID; if nothing matches, data is left on the last row read.
        for (int i = 0; i < C_EnemyData.CountEntities; ++i)
        {
            data = C_EnemyData.GetEntity(i);
            if (data.ID.Equals(id))
            {
                break;
            }
        }

        GameObject tempEnemy = null;
        for (int i = 0; i < enemies.Count; ++i)
        {
            // Prefabs are matched by asset name against the row's ModelName; with no match the
            // method returns null and SetData is skipped.
            if (enemies[i].name.Equals(data.ModelName))
            {
                tempEnemy = Instantiate(enemies[i]);
                break;
            }
        }
        if (tempEnemy != null)
            tempEnemy.GetComponent<Enemy>().SetData(data);
        return tempEnemy;
    }

    public GameObject CreateCat(string id)
    {
        C_CardUnit data = null;
        for (int i = 0; i < C_CardUnit.CountEntities; ++i)
        {
            data = C_CardUnit.GetEntity(i);
            if (data.ID.Equals(id))
            {
                break;
            }
        }
        GameObject tempCat = null;
        // Type 3 or 4 uses the second cat prefab and every other type the first, so cat needs at
        // least two entries.
        if (data.Type == 3 || data.Type == 4)// legend == 3, Boss == 4
        {
            tempCat = Instantiate(cat[1]);
        }
        else
        {
            tempCat = Instantiate(cat[0]);
        }
        tempCat.GetComponent<Cat>().SetData(data);

        return tempCat;
    }
}
