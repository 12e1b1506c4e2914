using System;
using System.Linq;
using Xunit;

// The engine stand-in is one world per process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a play session as host/ does and reads the screen back.
public static class Play
{
    public static Session Stage(int seed = Session.DefaultSeed)
    {
        return new Session("TutorialScene", seed);
    }

    public static Tile TileAt(int row, int col)
    {
        return StageManager.Instance.GetCurrStage().tiles[row, col];
    }

    // The map rows that `show` prints.
    public static string[] Map(Session session)
    {
        string[] lines = session.Run("show").Split('\n');
        // With no "map:" line IndexOf gives -1, so start is 0 and the first 20 lines come back.
        int start = Array.IndexOf(lines, "map:") + 1;
        // Always 20 rows, also when the stage has fewer columns.
        return lines.Skip(start).Take(20).ToArray();
    }

    // Left button down over the first tile, held over the rest, released.
    public static string Drag(Session session, int button, params (int row, int col)[] tiles)
    {
        // At least one tile is needed. All commands go in one Run so the button stays held across
        // every hover.
        string commands = "hover tile " + tiles[0].row + " " + tiles[0].col + "\npress " + button + "\n";
        foreach (var (row, col) in tiles.Skip(1))
        {
            commands += "hover tile " + row + " " + col + "\n";
        }
        return session.Run(commands + "release " + button);
    }

    public static void NoErrors(string output)
    {
        Assert.DoesNotContain("error:", output);
    }
}
