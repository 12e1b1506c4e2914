/*
 * Checks that a stage is built from its database rows: the tile map that show prints, where the
 * enter and exit objects stand, the scanned pathfinding graph, the GameManager singleton and the
 * waves grouped by number. Two tests change rows of the shared sheet and write them back in a
 * finally block, because the database outlives each session and later tests read it too. In the
 * printed map '>' marks the enter, '<' the exit and '#' the border walls.
 */
using System.Linq;
using BansheeGz.BGDatabase;
using UnityEngine;
using Xunit;

public class StageStartTests
{
    [Fact]
    public void J6_StageStartsFromItsData()
    {
        Session session = Play.Stage();
        string[] map = Play.Map(session);

        Assert.Equal("#>##################", map[0]);
        Assert.Equal("#..................#", map[10]);
        Assert.Equal("##################<#", map[19]);
        Assert.Equal(Play.TileAt(0, 1).transform.position, StageManager.Instance.enter.transform.position);
        Assert.Equal(Play.TileAt(19, 18).transform.position, StageManager.Instance.exit.transform.position);
        Assert.Equal(GAMEMODE.BUILD, GameManager.Instance.gameMode);
        // the graph is scanned: a border tile's own node is blocked, the nearest open one lies inside
        Assert.True(AstarPath.active.GetNearest(Play.TileAt(0, 5).data.position).node.position.x > Play.TileAt(0, 5).data.position.x + 1f);
    }

    [Fact]
    public void Singleton_ASecondCopyIsDestroyedAndTheFirstStaysTheInstance()
    {
        Session session = Play.Stage();
        GameManager first = GameManager.Instance;
        // Once one frame has run, the copy must be gone, and the Space key pressed in that frame
        // must reach the first instance, which then reports isPause. Here == null is the engine's
        // check for a destroyed object.
        GameManager copy = Object.Instantiate(first);
        string output = session.Run("key Space");
        Assert.True(copy == null);
        Assert.Same(first, GameManager.Instance);
        Assert.True(first.isPause);
        Play.NoErrors(output);
    }

    [Fact]
    public void Stage_TakesTileTypesFromTheSheetAndGroupsWavesByNumber()
    {
        // Enter, exit and one inner wall moved in the sheet (restored after), so that the defaults can't pass for them.
        C_TutorialSheet top = (C_TutorialSheet)BGRepo.I["TutorialSheet"].GetEntity(0);
        C_TutorialSheet bottom = (C_TutorialSheet)BGRepo.I["TutorialSheet"].GetEntity(19);
        C_TutorialSheet middle = (C_TutorialSheet)BGRepo.I["TutorialSheet"].GetEntity(5);
        (top.col_1, middle.col_0, bottom.col_18, bottom.col_10, middle.col_5) = (1, 8, 1, 9, 3);
        try
        {
            Session session = Play.Stage();
            Stage stage = StageManager.Instance.GetCurrStage();
            string[] map = Play.Map(session);

            // enter and exit are each a row and column pair, here (5, 0) and (19, 10).
            Assert.Equal(new[] { 5, 0, 19, 10 }, stage.enter.Concat(stage.exit));
            Assert.Equal(Play.TileAt(5, 0).transform.position, StageManager.Instance.enter.transform.position);
            Assert.Equal(new string('#', 20), map[0]);
            Assert.Equal("##########<#########", map[19]);
            Assert.Equal(">....w.............#", map[5]);
            Assert.Equal(new[] { DIRECTION.CENTER }, Play.TileAt(5, 5).walls.Keys);
            // Rows 0, 5 and 19 are the only ones that differ from a plain walled row, which leaves
            // 17 of 20.
            Assert.Equal(17, map.Count(line => line == "#" + new string('.', 18) + "#"));
            for (int i = 0; i < 20; i++)
            {
                foreach (Tile tile in new[] { Play.TileAt(0, i), Play.TileAt(19, i), Play.TileAt(i, 0), Play.TileAt(i, 19) })
                {
                    Assert.True(tile.data.tileType == TILETYPE.ENTER || tile.data.tileType == TILETYPE.EXIT || tile.walls.Count > 0);
                }
            }

            Assert.Equal(new[] { 1, 2 }, stage.waveData.Keys);
            Assert.Equal(new[] { "E01 0 1", "E01 2 1", "E02 4 1" }, stage.waveData[1].Select(w => w.spawnEnemyID + " " + w.spawnTime + " " + w.spawnCount));
            Assert.Equal(new[] { "E01 0 2", "E02 3 1", "E02 6 1" }, stage.waveData[2].Select(w => w.spawnEnemyID + " " + w.spawnTime + " " + w.spawnCount));
        }
        finally
        {
            (top.col_1, middle.col_0, bottom.col_18, bottom.col_10, middle.col_5) = (8, 1, 9, 1, 1);
        }
    }

    [Fact]
    public void Stage_WithFewerColumnsThanRowsIsLaidOutAndPlayed()
    {
        // Twelve columns, the exit moved into them (restored after).
        C_StageInfo info = C_StageInfo.GetEntity(0);
        C_TutorialSheet bottom = (C_TutorialSheet)BGRepo.I["TutorialSheet"].GetEntity(19);
        (info.col, bottom.col_18, bottom.col_10) = (12, 1, 9);
        try
        {
            Session session = Play.Stage();
            string output = Play.Drag(session, 0, (2, 9), (2, 10)) + Play.Drag(session, 0, (1, 8));
            string[] map = Play.Map(session);
            Assert.Equal("#>#######WW#", map[0]);
            Assert.Equal("#.......WrrW", map[1]);
            Assert.Equal("#..........#", map[10]);
            Assert.Equal("##########<#", map[19]);
            // Rows run along x and columns along z, one unit per tile: (1, 11) lies 1 along x and
            // 11 along z from (0, 0).
            Assert.Equal(Play.TileAt(0, 0).transform.position + new Vector3(1, 0, 11), Play.TileAt(1, 11).transform.position);
            output += session.Run("click SkipButton\nwait 20");
            // All three enemies of the first wave must be counted within 20 seconds on the
            // narrower map.
            Assert.Equal(3, StageManager.Instance.currEnemyCount);
            Play.NoErrors(output);
        }
        finally
        {
            (info.col, bottom.col_18, bottom.col_10) = (20, 9, 1);
        }
    }
}
