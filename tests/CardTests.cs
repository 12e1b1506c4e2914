/*
 * Drives a stage session with text commands and checks the hand of cards: how the starting deck is
 * dealt and shown, how a card dropped on a room tile is paid for and placed, and when a play is
 * refused. Room walls in a two-tile room with drags. PlayCard hovers a card, presses, moves to a
 * tile and releases. Lines picks out the values that show prints under one object path. Every test
 * works on the shared DeckManager and StageManager instances, and a card index counts from the
 * current hand, so each play shifts the later cards down by one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CardTests
{
    // Walls round the two tiles (top+1, 4), (top+1, 5); the west side (top+1, 3) a door or a wall.
    static string Room(Session s, int top, bool door)
    {
        // The seven tiles go in one stroke from (top, 4) round the east side to (top+2, 4), which
        // leaves only the west side open.
        string output = Play.Drag(s, 0, (top, 4), (top, 5), (top, 6), (top + 1, 6), (top + 2, 6), (top + 2, 5), (top + 2, 4));
        if (!door)
        {
            return output + Play.Drag(s, 0, (top + 1, 3));
        }
        // The first BuildTypeButton click makes the next drag place a door instead of a wall, and
        // the second click switches later drags back.
        return output + s.Run("click BuildTypeButton") + Play.Drag(s, 0, (top + 1, 3)) + s.Run("click BuildTypeButton");
    }

    static string PlayCard(Session s, int card, int row, int col)
    {
        return s.Run("hover card " + card + "\npress 0\nhover tile " + row + " " + col + "\nrelease 0");
    }

    static string[] Lines(string show, string path)
    {
        // A line matches only as "path: value" for exactly this path, so "Card(Clone)" does not
        // pick up child paths such as "Card(Clone)/Name". The values keep the order of the show
        // output.
        return show.Split('\n').Where(l => l.StartsWith(path + ": ")).Select(l => l.Substring(path.Length + 2)).ToArray();
    }

    [Fact]
    public void J12_StartDeckDealtFaceUpAndPlayedOntoARoom()
    {
        Session s = Play.Stage();
        string show = s.Run("wait 0.5\nshow");
        Assert.Equal(new[] { "Tabby", "Tabby", "Nabi", "Scratcher", "City", "Space" }, Lines(show, "Card(Clone)/Name"));
        Assert.Equal(new[] { "1", "1", "3", "2", "1", "6" }, Lines(show, "Card(Clone)/Cost"));
        // Only the three cat cards print power, defense, health and a type description. City and
        // Space print no type icon either, so four icons come back for six cards.
        Assert.Equal(new[] { "5", "5", "8" }, Lines(show, "Card(Clone)/Power"));
        Assert.Equal(new[] { "1", "1", "2" }, Lines(show, "Card(Clone)/Defense"));
        Assert.Equal(new[] { "20", "20", "30" }, Lines(show, "Card(Clone)/Health"));
        Assert.Equal(new[] { "공격형", "공격형", "방어형" }, Lines(show, "Card(Clone)/TypeDescription"));
        Assert.Equal(new[] { "sprite CardFrame0", "sprite CardFrame0", "sprite CardFrame2", "sprite CardFrame1",
            "sprite CardFrame2", "sprite CardFrame4" }, Lines(show, "Card(Clone)"));
        Assert.Equal(new[] { "sprite DealerIcon", "sprite DealerIcon", "sprite TankerIcon", "sprite FurnitureIcon" },
            Lines(show, "Card(Clone)/TypeIcon"));

        Card first = DeckManager.Instance.myCards[0];
        string output = show + s.Run("hover card 0");
        // Hovering lifts the card one unit above its resting place and scales it by 1.5, and hover
        // none puts it back.
        Assert.True(first.transform.position == first.originPRS.pos + Vector3.up);
        Assert.True(first.transform.localScale == Vector3.one * 1.5f);
        output += s.Run("hover none");
        Assert.True(first.transform.position == first.originPRS.pos);

        output += Room(s, 3, true);
        Room room = StageManager.Instance.GetCurrStage().GetRoom(0);
        // Card 4 is the City card. Dropped on room tile (4, 4), it gives both room tiles the city
        // imagery.
        output += PlayCard(s, 4, 4, 4);
        Assert.All(room.tiles, t => Assert.Equal("CityTile(Clone)", t.imageryTile.name));
        // After City the hand is Tabby, Tabby, Nabi, Scratcher, Space, so index 0 is a Tabby, and
        // after that play index 2 is the Scratcher. The cost falls from 5 by 1 + 1 + 2 to 1.
        output += PlayCard(s, 0, 4, 4) + PlayCard(s, 2, 4, 4);
        show = s.Run("show");
        Assert.Contains("Canvas/RoomInfoPanel/ImageryImage: sprite CityImagery\n", show);
        Assert.Contains("Canvas/RoomInfoPanel/CatCostText: 5\n", show);
        // show prints a newline inside a text as a backslash and n, so each slot text has two
        // lines: the Tabby fills the first cat line and the Scratcher the second furniture line.
        Assert.Contains("Canvas/RoomInfoPanel/CatSlotsText: Tabby\\n\n", show);
        Assert.Contains("Canvas/RoomInfoPanel/FurnitureCostText: 0\n", show);
        Assert.Contains("Canvas/RoomInfoPanel/FurnitureSlotsText: \\nScratcher\n", show);
        Assert.Contains("Canvas/CostText: 1\n", show);
        Assert.Equal(new[] { "Tabby", "Nabi", "Space" }, Lines(show, "Card(Clone)/Name"));
        Assert.Equal(3, DeckManager.Instance.myCards.Count);
        Assert.Equal("Cat(Clone)", Assert.Single(room.cats).name);
        string[] map = Play.Map(s);
        // Each 'c' in the 20 by 20 map is turned back into its tile. There must be exactly one,
        // and it must lie in the room.
        var cats = from r in Enumerable.Range(0, 20) from c in Enumerable.Range(0, 20) where map[r][c] == 'c' select Play.TileAt(r, c);
        Assert.Contains(Assert.Single(cats), room.tiles);
        Assert.NotNull(GameObject.Find("Scratcher(Clone)"));
        Play.NoErrors(output);
    }

    [Fact]
    public void Cards_ThatCannotBePaidOrPlacedComeBack()
    {
        Session s = Play.Stage();
        // The room at top 7 has a wall where the door would be, and the assert below shows it has
        // no cat slots.
        string output = Room(s, 3, true) + Room(s, 7, false);
        Room open = StageManager.Instance.GetCurrStage().GetRoom(0);
        Room closed = StageManager.Instance.GetCurrStage().GetRoom(1);
        Assert.Equal(0, closed.catSlots);
        DeckManager deck = DeckManager.Instance;
        Card space = deck.myCards[5];
        Card tabby = deck.myCards[0];

        // Space costs 6 against the 5 points held, and the Tabby goes to a slotless room. Both
        // cards return to their places within 0.6 s, and nothing is paid or placed.
        output += PlayCard(s, 5, 4, 4) + PlayCard(s, 0, 8, 4) + s.Run("wait 0.6");
        Assert.True(space.transform.position == space.originPRS.pos);
        Assert.True(tabby.transform.position == tabby.originPRS.pos);
        Assert.Equal(6, deck.myCards.Count);
        Assert.Equal(5, deck.cost);
        Assert.Equal(Imagery.MAX, open.imagery);
        Assert.All(open.tiles, t => Assert.Null(t.imageryTile));
        Assert.Empty(closed.cats);
        Assert.Null(GameObject.Find("Cat(Clone)"));

        // Nabi at index 2 costs 3 and leaves 2. The Scratcher then moves to index 2.
        output += PlayCard(s, 2, 4, 4);
        Assert.Equal("LegendCat(Clone)", Assert.Single(open.cats).name);
        Assert.Equal(2, deck.cost);
        // the Scratcher costs exactly the points left
        output += PlayCard(s, 2, 4, 4);
        Assert.Equal(0, deck.cost);
        Assert.Contains("Canvas/CostText: 0\n", s.Run("show"));
        Play.NoErrors(output);
    }

    [Fact]
    public void Hand_FaceDownAndLockedDuringAWave()
    {
        Session s = Play.Stage();
        string output = Room(s, 3, true) + s.Run("click SkipButton\nwait 1");
        string show = s.Run("show");
        Assert.Empty(Lines(show, "Card(Clone)/Name"));
        // During the wave all six cards show their back and no name, and a play does nothing.
        Assert.Equal(Enumerable.Repeat("sprite CardBack", 6), Lines(show, "Card(Clone)"));

        output += PlayCard(s, 0, 4, 4);
        Assert.Empty(StageManager.Instance.GetCurrStage().GetRoom(0).cats);
        Assert.Equal(5, DeckManager.Instance.cost);
        Assert.Equal(6, DeckManager.Instance.myCards.Count);

        output += s.Run("wait 20");
        Assert.Equal(GAMEMODE.BUILD, GameManager.Instance.gameMode);
        Assert.Equal(new[] { "Tabby", "Tabby", "Nabi", "Scratcher", "City", "Space" }, Lines(s.Run("show"), "Card(Clone)/Name"));
        Play.NoErrors(output);
    }
}
