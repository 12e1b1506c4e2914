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
}
