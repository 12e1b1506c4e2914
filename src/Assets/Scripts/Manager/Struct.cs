/*
 * Plain serializable data: Room copies its tile, wall and door lists and derives starting slot
 * budgets for cats and furniture, which card use later spends; CatData and EnemyData are flat stat
 * records.
 */
using UnityEngine;
using System.Collections.Generic;



//class나 다름없이 만들면됨
[System.Serializable]
public class Room
{
    [SerializeField]
    public List<Tile> tiles;
    [SerializeField]
    public List<Tile> wallTiles;
    [SerializeField]
    public List<Tile> doorTiles;
    [SerializeField]
    public int roomNum;
    [SerializeField]
    public Imagery imagery;
    [SerializeField]
    public int catSlots;
    [SerializeField]
    public int funiSlots;

    public List<GameObject> cats = new List<GameObject>();
    public List<GameObject> funitures = new List<GameObject>();

    public Room(List<Tile> tileData, List<Tile> walls, List<Tile> doors, int num)
    {
        tiles = new List<Tile>();
        tiles.AddRange(tileData);


        wallTiles = new List<Tile>();
        wallTiles.AddRange(walls);

        doorTiles = new List<Tile>();
        doorTiles.AddRange(doors);

		roomNum = num;
        imagery = Imagery.MAX;
		// (tiles.Count - 16) / 16 is integer division, so 16 to 31 tiles give zero. Example: 20
		// tiles and 2 doors give 0.8 * 16 = 12.8, stored as 12; 40 tiles and 2 doors give 0.8 * 15
		// = 12.
		catSlots = (int)(2.0f * doorTiles.Count / 5.0f * (16 - Mathf.Pow((tiles.Count - 16) / 16, 2)));
		// Example: 20 tiles give 2 + 4 = 6 furniture slots.
		funiSlots = 2 + tiles.Count / 5;
	}
}

[System.Serializable]
public struct CatData
{
    public string name;
    public int Attack;
    public int Defense;
    public int Health;
    public int AggroTime;
    public int AggroCount;
    public float AttackSpeed;
    public bool isActive;
}

[System.Serializable]
public struct EnemyData
{
    public string ID;
    public string Name;
    public int Attack;
    public int Defense;
    public int Health;
    public int CriticalPercent;
    public float AttackSpeed;
    public string Type;
    public int Grade;
    public int AttackCount;
    public int SkillGauge;
    public string SkillID;
}
