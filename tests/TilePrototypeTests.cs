/*
 * Drags across the quads of the tile scene. Quads are only marked while the button is held, and on
 * release each gets a wall, turned 90 along a row and 0 down a column.
 */
using Xunit;

public class TilePrototypeTests
{
    [Fact]
    public void J18_DragAcrossQuadsPlacesTurnedWalls()
    {
        Session s = new Session("TileScene");

        string dragging = s.Run("hover Quad_2_1\npress 0\nwait 0.1\nhover Quad_2_2\nhover Quad_2_3\nshow");
        Assert.Contains("quads:\n.....\n.....\n.***.\n.....\n.....\n", dragging);
        Assert.DoesNotContain("wall at", dragging);
        string alongZ = s.Run("release 0\nshow");
        Assert.Contains("quads:\n.....\n.....\n.....\n.....\n.....\n", alongZ);
        Assert.Contains("wall at 2,1 turned 90\nwall at 2,2 turned 90\nwall at 2,3 turned 90\n", alongZ);

        string alongX = s.Run("hover Quad_1_4\npress 0\nwait 0.1\nhover Quad_2_4\nhover Quad_3_4\nrelease 0\nshow");
        Assert.Contains("wall at 1,4 turned 0\nwall at 2,4 turned 0\nwall at 3,4 turned 0\n", alongX);
        // Three walls from each drag make six in all.
        Assert.Equal(6, alongX.Split("wall at").Length - 1);
        Play.NoErrors(dragging + alongZ + alongX);
    }
}
