/*
 * Tests that drive a Session with text commands (hover, press, release, show, wait, click, send)
 * and then check the stage from several angles: rows of the text map, the wall pieces and doors on
 * tiles, the rooms the current Stage holds, path checks and the UI lines that "show" prints. In
 * the map strings '#' marks the border, 'w' and 'd' free walls and doors, and 'W', 'D' and 'r' the
 * walls, doors and tiles of a room. Each test starts from a fresh Play.Stage().
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BuildTests
{
    /// <summary>
    /// The error text expected when a button is pressed over a tile of a room or over a fixed wall.
    /// </summary>
    const string RoomError = "Canvas/ErrorMsg/ErrorText: 방을 구성 중인 타일은 조작 불가능합니다.";

    /// <summary>
    /// Cells from (r0,c0) to (r1,c1), where each coordinate stays or grows; e.g. Line(10,1,10,18)
    /// gives n = max(0,17)+1 = 18 cells, (10,1) to (10,18).
    /// </summary>
    static (int, int)[] Line(int r0, int c0, int r1, int c1)
    {
        int n = System.Math.Max(r1 - r0, c1 - c0) + 1;
        return Enumerable.Range(0, n).Select(i => (r0 + (r1 > r0 ? i : 0), c0 + (c1 > c0 ? i : 0))).ToArray();
    }

    /// <summary>
    /// Whether PathChecker still reports a way from the stage's enter tile to its exit tile. The
    /// unit box at (100,0,100) lies far from the tiles these tests build on.
    /// </summary>
    static bool PathOpen()
    {
        Stage stage = StageManager.Instance.GetCurrStage();
        Bounds far = new Bounds(new Vector3(100, 0, 100), Vector3.one);
        return PathChecker.Instance.CanBlock(Play.TileAt(stage.enter[0], stage.enter[1]).data.position,
            Play.TileAt(stage.exit[0], stage.exit[1]).data.position, far);
    }

    // Presses the button over the tile and returns the screen while it is held; then releases and lets the error hide.
    static string PressOver(Session s, int r, int c, int button)
    {
        // The screen is captured before the release, while the press and any error it raises are
        // still on screen.
        string shown = s.Run("hover tile " + r + " " + c + "\npress " + button + "\nshow");
        // The 1.1 wait lets the error hide, so the next press starts from a clear screen.
        s.Run("release " + button + "\nwait 1.1");
        return shown;
    }

    [Fact]
    public void J7_WallsJoinAndTheOneThatClosesThePathIsTakenBack()
    {
        Session s = Play.Stage();
        // Closing the whole row would cut enter from exit, so the wall at (10,18) is taken back
        // and the path stays open.
        string output = Play.Drag(s, 0, Line(10, 1, 10, 18));
        // the graph no longer holds the taken-back wall
        Assert.True(PathOpen());
        output += Play.Drag(s, 0, Line(5, 8, 7, 8));
        string[] map = Play.Map(s);

        Play.NoErrors(output);
        // Index 0 and 19 are the border; columns 1 to 17 hold walls and column 18 is empty again.
        Assert.Equal("#wwwwwwwwwwwwwwwww.#", map[10]);
        Assert.Equal("#.......w..........#", map[6]);
        Assert.Empty(Play.TileAt(10, 18).walls);
        Assert.Contains(DIRECTION.LEFT, Play.TileAt(10, 5).walls.Keys);
        Assert.Contains(DIRECTION.RIGHT, Play.TileAt(10, 5).walls.Keys);
        // The wall at (10,1) joins the border tile (10,0), which gains a RIGHT piece.
        Assert.Contains(DIRECTION.RIGHT, Play.TileAt(10, 0).walls.Keys);
        Assert.DoesNotContain(DIRECTION.RIGHT, Play.TileAt(10, 17).walls.Keys);
        // The vertical line joins its neighbours above and below; (6,8) has no wall to its left,
        // so it gets no LEFT piece.
        Assert.Contains(DIRECTION.TOP, Play.TileAt(6, 8).walls.Keys);
        Assert.Contains(DIRECTION.BOTTOM, Play.TileAt(6, 8).walls.Keys);
        Assert.DoesNotContain(DIRECTION.LEFT, Play.TileAt(6, 8).walls.Keys);
    }

    [Fact]
    public void J8_DoorKeepsAWallLineOpen()
    {
        Session s = Play.Stage();
        // The first click turns the type to DOOR for the single door at (10,10), and the second
        // turns it back to WALL.
        string output = s.Run("click BuildTypeButton") + Play.Drag(s, 0, (10, 10)) + s.Run("click BuildTypeButton");
        output += Play.Drag(s, 0, Line(10, 1, 10, 9)) + Play.Drag(s, 0, Line(10, 11, 10, 18));

        Play.NoErrors(output);
        Assert.Equal("#wwwwwwwwwdwwwwwwww#", Play.Map(s)[10]);
        Assert.NotNull(Play.TileAt(10, 10).door);
        // The door tile holds no wall pieces, yet the line around it stays open, so PathOpen
        // holds.
        Assert.Empty(Play.TileAt(10, 10).walls);
        Assert.True(PathOpen());
    }

    [Fact]
    public void J9_RightButtonDeletesWallsAndDoors()
    {
        Session s = Play.Stage();
        string output = Play.Drag(s, 0, Line(10, 4, 10, 6)) + s.Run("click BuildTypeButton") + Play.Drag(s, 0, (10, 7));
        Assert.Equal("#...wwwd", Play.Map(s)[10].Substring(0, 8));
        GameObject door = Play.TileAt(10, 7).door;

        // Button 1 deletes here: the walls at (10,5) and (10,6) and the door at (10,7).
        output += Play.Drag(s, 1, (10, 5), (10, 6), (10, 7));

        Play.NoErrors(output);
        Assert.Equal("#...w..............#", Play.Map(s)[10]);
        Assert.Empty(Play.TileAt(10, 5).walls);
        Assert.Empty(Play.TileAt(10, 6).walls);
        // Compared with == so that the engine's Object equality decides whether the captured door
        // was destroyed.
        Assert.True(door == null);
        Assert.Null(Play.TileAt(10, 7).door);
        Assert.NotEmpty(Play.TileAt(10, 4).walls);
    }

    [Fact]
    public void J10_ClosedAreaBecomesARoomWithItsPanelAndError()
    {
        Session s = Play.Stage();
        // A ring around the 2x2 area at rows 4..5, cols 4..5: top row, right column, bottom row
        // and (5,3). The door then goes at (4,3).
        string output = Play.Drag(s, 0, Line(3, 3, 3, 6).Concat(Line(4, 6, 6, 6)).Concat(Line(6, 3, 6, 5)).Append((5, 3)).ToArray());
        output += s.Run("click BuildTypeButton") + Play.Drag(s, 0, (4, 3));
        string[] map = Play.Map(s);
        Room room = StageManager.Instance.GetCurrStage().rooms.Single();

        Assert.Equal(new[] { "#..wWWw", "#..DrrW", "#..WrrW", "#..wWWw" }, map.Skip(3).Take(4).Select(l => l.Substring(0, 7)));
        // The ring has 12 tiles; less 4 corners, which stay lowercase and outside the room, that
        // leaves 8, and the door takes one, so 7 wall tiles.
        Assert.Equal((4, 7, 1, 6, 2), (room.tiles.Count, room.wallTiles.Count, room.doorTiles.Count, room.catSlots, room.funiSlots));

        // Hovering a room tile opens its panel and prints its tiles as 'R' until the hover ends.
        string shown = s.Run("hover tile 4 4\nshow");
        Assert.Contains("Canvas/RoomInfoPanel/ImageryImage: sprite NoImagery\n", shown);
        Assert.Contains("Canvas/RoomInfoPanel/CatCostText: 6\n", shown);
        Assert.Contains("Canvas/RoomInfoPanel/FurnitureCostText: 2\n", shown);
        Assert.Equal("#..DRRW", Play.Map(s)[4].Substring(0, 7));
        Assert.Equal("#..WRRW", Play.Map(s)[5].Substring(0, 7));

        shown = s.Run("hover none\nshow");
        Assert.DoesNotContain("RoomInfoPanel", shown);
        Assert.Equal("#..DrrW", Play.Map(s)[4].Substring(0, 7));

        // A press and release over a room tile changes nothing and shows RoomError, which is
        // hidden again after 1.1 s.
        shown = s.Run("hover tile 5 5\npress 0\nrelease 0\nshow");
        Assert.Contains(RoomError, shown);
        Assert.DoesNotContain("ErrorMsg", s.Run("wait 1.1\nshow"));
        Play.NoErrors(output + shown);
    }

    [Fact]
    public void Rooms_OnlyClosedAreasOf2To25Tiles_SlotsByDoorsAndSize()
    {
        Session s = Play.Stage();
        Stage stage = StageManager.Instance.GetCurrStage();
        // 25 tiles at the bottom left (doors (13,2), (13,4), (16,6)), 2 at the right border (doors (9,17), (10,17)), 1 at (12,18)
        Play.Drag(s, 0, (13, 1), (13, 3), (13, 5), (14, 6), (15, 6), (17, 6), (18, 6), (8, 18), (11, 18));
        Play.Drag(s, 0, (12, 17), (13, 18));
        s.Run("click BuildTypeButton");
        Play.Drag(s, 0, (13, 2), (13, 4), (9, 17));
        string[] open = Play.Map(s);
        // No room forms while the gaps at (16,6) and (10,17) stay open, so the count is zero.
        int roomsWhenOpen = stage.rooms.Count;
        Play.Drag(s, 0, (16, 6), (10, 17));
        string[] map = Play.Map(s);

        Assert.Equal("#......", open[16].Substring(0, 7));
        Assert.Equal("..#", open[10].Substring(17));
        Assert.Equal(0, roomsWhenOpen);
        Assert.Equal("WrrrrrD", map[16].Substring(0, 7));
        Assert.Equal("WrrrrrW", map[18].Substring(0, 7));
        Assert.Equal("DrW", map[9].Substring(17));
        Assert.Equal("DrW", map[10].Substring(17));
        Assert.Equal("w.#", map[12].Substring(17));
        // The 25-tile area with 3 doors gets 19 cat and 7 furniture slots. The 2-tile area with 2
        // doors gets 12 and 2, and the single tile at (12,18) forms no room.
        Assert.Equal(new[] { (25, 3, 19, 7), (2, 2, 12, 2) }, stage.rooms.Select(r => (r.tiles.Count, r.doorTiles.Count, r.catSlots, r.funiSlots)));

        // 26 tiles: rows 1..2, cols 6..18
        s.Run("click BuildTypeButton");
        // Closes a 26-tile area, one over the 25-tile limit, so the room count stays at 2.
        Play.Drag(s, 0, Line(3, 6, 3, 18).Append((1, 5)).Append((2, 5)).ToArray());
        Assert.Equal("#....w.............#", Play.Map(s)[1]);
        Assert.Equal(2, stage.rooms.Count);
    }

    [Fact]
    public void Tiles_OfRoomsAndFixedWallsRefuseTheButtons()
    {
        Session s = Play.Stage();
        Play.Drag(s, 0, (7, 18), (10, 18), (9, 17));
        s.Run("click BuildTypeButton");
        Play.Drag(s, 0, (8, 17));
        // A 2-tile room at column 18, rows 8..9, with its door at (8,17).
        Assert.Equal(new[] { ".W#", "DrW", "WrW", ".W#" }, Play.Map(s).Skip(7).Take(4).Select(l => l.Substring(17)));
        GameObject door = Play.TileAt(8, 17).door;
        int pieces = Play.TileAt(9, 17).walls.Count;

        Assert.Contains(RoomError, PressOver(s, 8, 18, 0));
        Assert.Contains(RoomError, PressOver(s, 9, 17, 1));
        Assert.Contains(RoomError, PressOver(s, 8, 17, 1));
        // The border tile (0,5) is a fixed wall: either button shows the same error and keeps its
        // 2 pieces.
        string fixedLeft = PressOver(s, 0, 5, 0);
        string fixedRight = PressOver(s, 0, 5, 1);

        Assert.Equal(TILETYPE.ROOM, Play.TileAt(8, 18).data.tileType);
        Assert.Equal(TILETYPE.WALL_ROOMED, Play.TileAt(9, 17).data.tileType);
        Assert.Equal(pieces, Play.TileAt(9, 17).walls.Count);
        Assert.Equal(TILETYPE.DOOR_ROOMED, Play.TileAt(8, 17).data.tileType);
        Assert.True(door != null && Play.TileAt(8, 17).door == door);
        Assert.Equal(TILETYPE.WALL_FIXED, Play.TileAt(0, 5).data.tileType);
        Assert.Equal(2, Play.TileAt(0, 5).walls.Count);
        Assert.Contains(RoomError, fixedLeft);
        Assert.Contains(RoomError, fixedRight);
    }

    /// <summary>
    /// i 0 checks the mode toggle and i 1 the type toggle; right means DESTROY or DOOR. The
    /// circle's anchors both sit at x 0.5 for right and 0 for left. The icon on the chosen side
    /// prints black, while the other prints no color line.
    /// </summary>
    static void AssertToggle(Session s, int i, bool right)
    {
        BuildSystem build = BuildSystem.Instance;
        string[] icons = i == 0 ? new[] { "BuildModePanel/BuildIcon", "BuildModePanel/DestroyIcon" } : new[] { "BuildTypePanel/WallIcon", "BuildTypePanel/DoorIcon" };
        string screen = s.Run("show");
        Assert.Equal(new Vector2(right ? 0.5f : 0, 0.5f), build.toogleCircleImage[i].rectTransform.anchorMin);
        Assert.Equal(build.toogleCircleImage[i].rectTransform.anchorMin, build.toogleCircleImage[i].rectTransform.anchorMax);
        Assert.Contains("Canvas/" + icons[right ? 1 : 0] + ": color 0,0,0\n", screen);
        Assert.DoesNotContain("Canvas/" + icons[right ? 0 : 1] + ": color", screen);
    }

    [Fact]
    public void J11_TogglesFlipModeAndTypeWithTheirIndicators()
    {
        Session s = Play.Stage();
        BuildSystem build = BuildSystem.Instance;
        string output = s.Run("click BuildModeButton");
        Assert.Equal(BUILDMODE.DESTROY, build.buildMode);
        AssertToggle(s, 0, true);
        output += s.Run("click BuildModeButton");
        Assert.Equal(BUILDMODE.BUILD, build.buildMode);
        AssertToggle(s, 0, false);
        output += s.Run("click BuildTypeButton");
        Assert.Equal(BUILDTYPE.DOOR, build.buildType);
        AssertToggle(s, 1, true);
        output += s.Run("click BuildTypeButton");
        Assert.Equal(BUILDTYPE.WALL, build.buildType);
        AssertToggle(s, 1, false);

        // Value 1 selects DESTROY for the mode and DOOR for the type.
        output += s.Run("send BuildSystem SetBuildMode 1\nsend BuildSystem SetBuildType 1");
        Assert.Equal((BUILDMODE.DESTROY, BUILDTYPE.DOOR), (build.buildMode, build.buildType));
        Play.NoErrors(output);
    }

    [Fact]
    public void BuildMode_FollowsTheButtonHeldOverATile()
    {
        Session s = Play.Stage();
        // The toggle says DESTROY, but holding button 0 over a tile sets the mode back to BUILD.
        // Button 1 then sets DESTROY.
        s.Run("click BuildModeButton\nhover tile 10 5\npress 0");
        Assert.Equal(BUILDMODE.BUILD, BuildSystem.Instance.buildMode);
        AssertToggle(s, 0, false);
        s.Run("release 0\npress 1");
        Assert.Equal(BUILDMODE.DESTROY, BuildSystem.Instance.buildMode);
        AssertToggle(s, 0, true);
    }
}
