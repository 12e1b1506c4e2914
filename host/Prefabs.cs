// The project settings (layers) and the prefabs of the game, with blank placeholder art.
// Wall, door and tile colliders sit half a cell toward +x and +z from their tile, so that a
// tile covers exactly its own path graph node.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Session calls the static SetLayers first and then constructs one Prefabs. The constructor builds
/// every prefab and registers the enemy and furniture prefabs as resources.
/// </summary>
public class Prefabs
{
    public GameObject Tile;
    public GameObject[] Walls;
    public GameObject Door;
    public GameObject HealthBar;
    public GameObject[] Cats;
    public GameObject[] ImageryTiles;
    public GameObject Card;
    public GameObject QuadWall;

    /// <summary>
    /// Names layer numbers 8 to 11. Below, tiles are put on 8 and walls on 10.
    /// </summary>
    public static void SetLayers()
    {
        EngineHost.SetLayer(8, "Tile");
        EngineHost.SetLayer(9, "SelectTile");
        EngineHost.SetLayer(10, "Walls");
        EngineHost.SetLayer(11, "Ground");
    }

    public Prefabs()
    {
        // With this offset, a tile at (3, 0, 4) gets a collider centred at (3.5, 0, 4.5).
        Vector3 half = new Vector3(0.5f, 0, 0.5f);

        Tile = EngineHost.CreatePrefab("Tile");
        Tile.AddComponent<Tile>();
        Make.Mesh(Tile);
        Make.Box(Tile, half, Vector3.one, true);
        Tile.tag = "Tile";
        Tile.layer = 8;

        // Walls keeps this order (0 top, 1 bottom, 2 left, 3 right, 4 center), so any index into
        // Walls depends on it.
        string[] wallNames = { "WallTop", "WallBottom", "WallLeft", "WallRight", "WallCenter" };
        Walls = new GameObject[wallNames.Length];
        for (int i = 0; i < wallNames.Length; i++)
        {
            Walls[i] = EngineHost.CreatePrefab(wallNames[i]);
            Make.Mesh(Walls[i]);
            Make.Box(Walls[i], half, Vector3.one);
            Walls[i].layer = 10;
        }

        Door = EngineHost.CreatePrefab("Door");
        Make.Mesh(Door);

        // The health bar is built before the cats and enemies because both store it as
        // healthBarPrefab. Built later, they would hold null.
        HealthBar = EngineHost.CreatePrefab("HealthBar");
        HealthBar.AddComponent<RectTransform>();
        HealthBar.layer = Make.UiLayer;
        HealthBar.AddComponent<Image>().sprite = Make.Sprite("HealthBarBack");
        Make.Image("Fill", HealthBar.transform, "HealthBarFill");

        // Index 0 is the plain cat and index 1 the legend cat.
        Cats = new GameObject[] { MakeCat("Cat"), MakeCat("LegendCat") };

        // One enemy prefab is made per distinct model name in the enemy data and registered under
        // Prefabs/Enemy/. Each gets the Enemy script, the AILerp mover, a mesh, a Rigidbody and a
        // 0.2 box centred on the object rather than offset like the tile colliders.
        foreach (string model in ModelNames(true))
        {
            GameObject enemy = EngineHost.CreatePrefab(model);
            enemy.AddComponent<Enemy>().healthBarPrefab = HealthBar;
            enemy.AddComponent<Pathfinding.AILerp>();
            Make.Mesh(enemy);
            Make.Box(enemy, Vector3.zero, new Vector3(0.2f, 0.2f, 0.2f));
            enemy.AddComponent<Rigidbody>();
            EngineHost.AddResource("Prefabs/Enemy/", enemy);
        }
        // Furniture prefabs get only a mesh and no collider, and are registered under
        // Prefabs/Furniture/.
        foreach (string model in ModelNames(false))
        {
            GameObject furniture = EngineHost.CreatePrefab(model);
            Make.Mesh(furniture);
            EngineHost.AddResource("Prefabs/Furniture/", furniture);
        }

        string[] imageryNames = { "CityTile", "SpaceTile", "NightTile" };
        ImageryTiles = new GameObject[imageryNames.Length];
        for (int i = 0; i < imageryNames.Length; i++)
        {
            ImageryTiles[i] = EngineHost.CreatePrefab(imageryNames[i]);
            Make.Mesh(ImageryTiles[i]);
        }

        Card = MakeCard();

        // The prefab is named "Wall", and its collider is centred on the object.
        QuadWall = EngineHost.CreatePrefab("Wall");
        Make.Mesh(QuadWall);
        Make.Box(QuadWall, Vector3.zero, Vector3.one);
    }

    GameObject MakeCat(string name)
    {
        GameObject cat = EngineHost.CreatePrefab(name);
        cat.AddComponent<Cat>().healthBarPrefab = HealthBar;
        Make.Mesh(cat);
        // Each string pairs an animator parameter with its kind: isAttacking as a trigger, isDead
        // as a bool.
        Make.Animator(cat, new[] { "isAttacking:trigger", "isDead:bool" });
        return cat;
    }

    GameObject MakeCard()
    {
        GameObject card = EngineHost.CreatePrefab("Card");
        SpriteRenderer frame = card.AddComponent<SpriteRenderer>();
        Make.Box(card, Vector3.zero, new Vector3(2, 0.1f, 3));
        // The Card script's fields are filled by name, so each string must match a field on Card.
        Card script = card.AddComponent<Card>();
        Make.Field(script, "card", frame);
        Make.Field(script, "CardTypeIcon", Make.Obj("TypeIcon", card.transform).AddComponent<SpriteRenderer>());
        // texts and names are parallel arrays: the child object names[i] gets a TextMesh that goes
        // into field texts[i]. The loop runs over texts.Length, so names must be at least as long
        // and in the same order.
        string[] texts = { "nameText", "powerText", "defenseText", "healthText", "costText", "cardDescription", "cardTypeDescription" };
        string[] names = { "Name", "Power", "Defense", "Health", "Cost", "Description", "TypeDescription" };
        for (int i = 0; i < texts.Length; i++)
        {
            Make.Field(script, texts[i], Make.Obj(names[i], card.transform).AddComponent<TextMesh>());
        }
        Make.Field(script, "cardFront", Make.Sprite("CardFront"));
        Make.Field(script, "cardBack", Make.Sprite("CardBack"));
        // The DotPoint child is given sprite art but is stored in no field.
        Make.SpriteArt(Make.Obj("DotPoint", card.transform), "DotPoint");
        return card;
    }

    // The model names in the data: enemies (C_EnemyData) or furniture (C_CardFurniture), once each.
    static List<string> ModelNames(bool enemies)
    {
        List<string> names = new List<string>();
        int count = enemies ? C_EnemyData.CountEntities : C_CardFurniture.CountEntities;
        for (int i = 0; i < count; i++)
        {
            string name = enemies ? C_EnemyData.GetEntity(i).ModelName : C_CardFurniture.GetEntity(i).ModelName;
            // Null or empty names and repeats are skipped, and names keep the order of their first
            // appearance. For example, the names A, "", A, B give [A, B].
            if (!string.IsNullOrEmpty(name) && !names.Contains(name))
            {
                names.Add(name);
            }
        }
        return names;
    }
}
