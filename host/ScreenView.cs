// The text view of the screen (`show`): what each active object shows, in creation order; on a
// stage the tile map, the game mode and the pause flag; on TileScene the quads and the walls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class ScreenView
{
    /// <summary>
    /// Values print with up to three decimals, trailing zeros dropped, and always a '.' separator:
    /// 0.5f gives "0.5", 1f gives "1", 0.12345f gives "0.123".
    /// </summary>
    public static string Number(float value)
    {
        return value.ToString("0.###", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The output is a scene line, then one or more lines per active object, then the stage map and
    /// the quad grid. Each of those last two adds nothing when its objects are absent.
    /// </summary>
    public static string Show()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("scene: ").Append(SceneManager.GetActiveScene().name).Append('\n');
        foreach (KeyValuePair<string, GameObject> pair in ActiveObjects())
        {
            Describe(pair.Key, pair.Value, sb);
        }
        Map(sb);
        Quads(sb);
        return sb.ToString();
    }

    // Every active object under the roots, depth first in creation order, as name paths.
    public static List<KeyValuePair<string, GameObject>> ActiveObjects()
    {
        List<KeyValuePair<string, GameObject>> list = new List<KeyValuePair<string, GameObject>>();
        foreach (GameObject root in EngineHost.RootObjects())
        {
            Collect(root.transform, "", list);
        }
        return list;
    }

    /// <summary>
    /// Only the object's own active flag is checked, and an inactive object prunes its whole
    /// subtree. Paths join names with '/', for example "Canvas/Timer/TimerText".
    /// </summary>
    static void Collect(Transform t, string parentPath, List<KeyValuePair<string, GameObject>> list)
    {
        if (t == null || !t.gameObject.activeSelf)
        {
            return;
        }
        string path = parentPath.Length == 0 ? t.gameObject.name : parentPath + "/" + t.gameObject.name;
        list.Add(new KeyValuePair<string, GameObject>(path, t.gameObject));
        for (int i = 0; i < t.childCount; i++)
        {
            Collect(t.GetChild(i), path, list);
        }
    }

    /// <summary>
    /// One object can give several lines, always in this order: Text, TextMesh, slider, image,
    /// sprite renderer, animator. Empty texts and disabled images or renderers give nothing.
    /// </summary>
    static void Describe(string path, GameObject go, StringBuilder sb)
    {
        Text text = go.GetComponent<Text>();
        if (text != null && !string.IsNullOrEmpty(text.text))
        {
            Line(sb, path, OneLine(text.text));
        }
        TextMesh mesh = go.GetComponent<TextMesh>();
        if (mesh != null && !string.IsNullOrEmpty(mesh.text))
        {
            Line(sb, path, OneLine(mesh.text));
        }
        Slider slider = go.GetComponent<Slider>();
        if (slider != null)
        {
            Line(sb, path, "slider " + Number(slider.value));
        }
        Image image = go.GetComponent<Image>();
        if (image != null && image.enabled)
        {
            // Fill is printed only below 1, so a full image shows no fill line.
            if (image.fillAmount < 1)
            {
                Line(sb, path, "fill " + Number(image.fillAmount));
            }
            if (image.sprite != null)
            {
                Line(sb, path, "sprite " + image.sprite.name);
            }
            Color color = image.color;
            // Colour is printed only when it is not white, and alpha is ignored.
            if (color.r != 1 || color.g != 1 || color.b != 1)
            {
                Line(sb, path, "color " + Number(color.r) + "," + Number(color.g) + "," + Number(color.b));
            }
        }
        SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
        if (sprite != null && sprite.enabled && sprite.sprite != null)
        {
            Line(sb, path, "sprite " + sprite.sprite.name);
        }
        Animator animator = go.GetComponent<Animator>();
        if (animator != null && animator.parameterCount > 0)
        {
            StringBuilder values = new StringBuilder("animator");
            foreach (AnimatorControllerParameter p in animator.parameters)
            {
                values.Append(' ').Append(p.name).Append('=');
                // Int parameters are read with GetInteger. All others, triggers included, are read
                // with GetBool and print as True or False.
                values.Append(p.type == AnimatorControllerParameterType.Int
                    ? animator.GetInteger(p.name).ToString(CultureInfo.InvariantCulture)
                    : animator.GetBool(p.name).ToString());
            }
            Line(sb, path, values.ToString());
        }
    }

    static string OneLine(string text)
    {
        // Carriage returns are dropped and newlines become a literal backslash-n, so each entry
        // stays on one output line.
        return text.Replace("\r", "").Replace("\n", "\\n");
    }

    static void Line(StringBuilder sb, string path, string what)
    {
        sb.Append(path).Append(": ").Append(what).Append('\n');
    }

    /// <summary>
    /// Nothing is printed without a StageManager, when currStage is beyond the stage list, or when
    /// the stage has no tiles. The first index is rows along x and the second is columns along z.
    /// Cats are marked first and enemies after, so an enemy on a cat's cell shows as 'e'.
    /// </summary>
    static void Map(StringBuilder sb)
    {
        StageManager manager = Object.FindObjectOfType<StageManager>();
        if (manager == null || manager.stages.Count <= manager.currStage || manager.GetCurrStage().tiles == null)
        {
            return;
        }
        Tile[,] tiles = manager.GetCurrStage().tiles;
        int rows = tiles.GetLength(0);
        int cols = tiles.GetLength(1);
        char[,] map = new char[rows, cols];
        for (int i = 0; i < rows; i++)
        {
            for (int j = 0; j < cols; j++)
            {
                map[i, j] = TileChar(tiles[i, j]);
            }
        }
        Vector3 origin = tiles[0, 0].transform.position;
        foreach (GameObject root in EngineHost.RootObjects())
        {
            foreach (Cat cat in root.GetComponentsInChildren<Cat>())
            {
                Mark(map, cat.transform.position, origin, 'c');
            }
        }
        foreach (GameObject root in EngineHost.RootObjects())
        {
            foreach (Enemy enemy in root.GetComponentsInChildren<Enemy>())
            {
                Mark(map, enemy.transform.position, origin, 'e');
            }
        }
        sb.Append("map:\n");
        for (int i = 0; i < rows; i++)
        {
            for (int j = 0; j < cols; j++)
            {
                sb.Append(map[i, j]);
            }
            sb.Append('\n');
        }
        GameManager game = Object.FindObjectOfType<GameManager>();
        if (game != null)
        {
            sb.Append("mode: ").Append(game.gameMode).Append(" pause: ").Append(game.isPause).Append('\n');
        }
    }

    static char TileChar(Tile tile)
    {
        if (tile == null)
        {
            return '?';
        }
        switch (tile.data.tileType)
        {
            case TILETYPE.WALL_FIXED: return '#';
            case TILETYPE.WALL_DELETEABLE: return 'w';
            case TILETYPE.WALL_ROOMED: return 'W';
            case TILETYPE.DOOR: return 'd';
            case TILETYPE.DOOR_ROOMED: return 'D';
            // A room tile on the SelectTile layer prints as 'R'; any other room tile prints as
            // 'r'.
            case TILETYPE.ROOM: return tile.gameObject.layer == LayerMask.NameToLayer("SelectTile") ? 'R' : 'r';
            case TILETYPE.EMPTY: return '.';
            case TILETYPE.NONE: return '_';
            case TILETYPE.ENTER: return '>';
            case TILETYPE.EXIT: return '<';
        }
        return '?';
    }

    static void Mark(char[,] map, Vector3 position, Vector3 origin, char c)
    {
        // The 0.25 added before flooring lets a position slightly short of the next cell count as
        // that cell. For example, from origin x 0, x 2.8 floors 3.05 to row 3, while x 2.7 floors
        // 2.95 to row 2. Marks outside the map are dropped.
        int i = (int)Math.Floor(position.x - origin.x + 0.25f);
        int j = (int)Math.Floor(position.z - origin.z + 0.25f);
        if (i >= 0 && j >= 0 && i < map.GetLength(0) && j < map.GetLength(1))
        {
            map[i, j] = c;
        }
    }

    /// <summary>
    /// Walls are only root objects named exactly "Wall(Clone)"; quads come from active objects
    /// anywhere under the roots.
    /// </summary>
    static void Quads(StringBuilder sb)
    {
        List<Quad> quads = new List<Quad>();
        List<GameObject> walls = new List<GameObject>();
        foreach (GameObject root in EngineHost.RootObjects())
        {
            quads.AddRange(root.GetComponentsInChildren<Quad>());
            if (root.name == "Wall(Clone)")
            {
                walls.Add(root);
            }
        }
        if (quads.Count == 0)
        {
            return;
        }
        // The grid spans from the smallest x and z to the largest rounded offset. TileScene's
        // quads at 0..4 give 5 rows and 5 columns.
        float minX = float.MaxValue, minZ = float.MaxValue;
        int rows = 0, cols = 0;
        foreach (Quad quad in quads)
        {
            minX = Math.Min(minX, quad.transform.position.x);
            minZ = Math.Min(minZ, quad.transform.position.z);
        }
        foreach (Quad quad in quads)
        {
            rows = Math.Max(rows, (int)Math.Round(quad.transform.position.x - minX) + 1);
            cols = Math.Max(cols, (int)Math.Round(quad.transform.position.z - minZ) + 1);
        }
        char[,] grid = new char[rows, cols];
        for (int r = 0; r < rows; r++)
        {
            for (int c = 0; c < cols; c++)
            {
                // Cells without a quad stay blank.
                grid[r, c] = ' ';
            }
        }
        foreach (Quad quad in quads)
        {
            Color color = quad.GetComponent<MeshRenderer>().material.color;
            // Only exact pure red prints as '*'; every other colour prints as '.'.
            bool red = color.r == 1 && color.g == 0 && color.b == 0;
            grid[(int)Math.Round(quad.transform.position.x - minX), (int)Math.Round(quad.transform.position.z - minZ)] = red ? '*' : '.';
        }
        sb.Append("quads:\n");
        for (int r = 0; r < rows; r++)
        {
            for (int c = 0; c < cols; c++)
            {
                sb.Append(grid[r, c]);
            }
            sb.Append('\n');
        }
        foreach (GameObject wall in walls)
        {
            Quaternion q = wall.transform.rotation;
            // This reads the turn about y as twice atan2(y, w), in degrees. It is then moved into
            // 0..360, rounded to one decimal, and wrapped again so a rounded 360 becomes 0. A
            // rotation of -90 degrees gives ((-90 % 360) + 360) % 360 = 270.
            double turn = 2 * Math.Atan2(q.y, q.w) * 180 / Math.PI;
            turn = Math.Round(((turn % 360) + 360) % 360, 1) % 360;
            Vector3 p = wall.transform.position;
            sb.Append("wall at ").Append(Number(p.x)).Append(',').Append(Number(p.z))
                .Append(" turned ").Append(turn.ToString(CultureInfo.InvariantCulture)).Append('\n');
        }
    }
}
