/*
 * Plays waves on the tutorial stage and checks the build timer, spawn times and paths, fights
 * between an enemy and the cat in a room, kill rewards, a cat's death and return, stage clear and
 * pause. FightRoom builds one small room on the enemies' way with a Tabby in it. Until steps game
 * time in 0.02 s frames until a condition holds and fails the test if it never does. Fighting
 * finds an enemy of one grade that is in battle, or null. Times below count from the SkipButton
 * click: the wave starts one second later, and wave 1 spawns at 0, 2 and 4 s into it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WaveTests
{
    // A two-tile room (3,1), (3,2) that every enemy walks through, in by the door (2,1), out by (4,2); a Tabby in it.
    static string FightRoom(Session s)
    {
        // The walls at (1, 2), (2, 2), (3, 3) and (4, 1) go in first, then after BuildTypeButton
        // the doors at (2, 1) and (4, 2). Card 0, a Tabby, goes onto (3, 1), and hover none leaves
        // the hand at rest.
        string output = Play.Drag(s, 0, (1, 2), (2, 2)) + Play.Drag(s, 0, (3, 3)) + Play.Drag(s, 0, (4, 1));
        output += s.Run("click BuildTypeButton") + Play.Drag(s, 0, (2, 1)) + Play.Drag(s, 0, (4, 2));
        return output + s.Run("hover card 0\npress 0\nhover tile 3 1\nrelease 0\nhover none");
    }

    static string Until(Session s, System.Func<bool> done, float seconds = 30)
    {
        string output = "";
        for (float t = 0; !done() && t < seconds; t += 0.02f)
        {
            output += s.Run("wait 0.02");
        }
        // done is tested once more after the loop, so running past the time limit fails the test
        // here.
        Assert.True(done());
        return output;
    }

    static Enemy Fighting(int grade)
    {
        return StageManager.Instance.enemies.Select(e => e.GetComponent<Enemy>()).FirstOrDefault(e => e.enemyData.Grade == grade && e.state == Enemy.EnemyState.Battle);
    }

    [Fact]
    public void J13_BuildTimerCountsDownThenTheWaveStarts()
    {
        Session s = Play.Stage();
        string show = s.Run("show");
        Assert.Contains("Canvas/Timer/TimerText: 30\n", show);
        // The fill falls with the time left: 0.999 at the start and 0.666 with 20 of 30 seconds
        // left.
        Assert.Contains("Canvas/Timer/TimerImage: fill 0.999\n", show);
        show = s.Run("wait 10\nshow");
        Assert.Contains("Canvas/Timer/TimerText: 20\n", show);
        Assert.Contains("Canvas/Timer/TimerImage: fill 0.666\n", show);
        show = s.Run("click SkipButton\nshow");
        // SkipButton only cuts the timer to one second, and the mode stays BUILD until that second
        // is over.
        Assert.Contains("Canvas/Timer/TimerText: 1\n", show);
        Assert.Contains("mode: BUILD", show);

        show = s.Run("wait 1\nshow");
        Assert.DoesNotContain("Canvas/Timer", show);
        Assert.DoesNotContain("Canvas/BuildModePanel", show);
        Assert.DoesNotContain("Canvas/BuildTypePanel", show);
        Assert.Contains("Canvas/WaveInfo/WaveText: Wave : 1 / 2\n", show);
        Assert.Contains("Canvas/WaveInfo/EnemyCountText: 0 / 3\n", show);
        Assert.Contains("mode: PLAYING", show);
        Play.NoErrors(show);
    }

    [Fact]
    public void J14_EnemiesSpawnOnTimeWalkToTheExitAndAreCounted()
    {
        Session s = Play.Stage();
        List<GameObject> enemies = StageManager.Instance.enemies;
        string output = s.Run("click SkipButton\nwait 1.2");
        GameObject first = Assert.Single(enemies);
        int spot = string.Join("", Play.Map(s)).IndexOf('e');
        output += s.Run("wait 0.6");
        Assert.True(spot > 0);
        Assert.NotEqual(spot, string.Join("", Play.Map(s)).IndexOf('e'));
        output += s.Run("wait 1");
        Assert.Single(enemies);
        output += s.Run("wait 0.4");
        // The second enemy is due at 3.0 s, so it is absent at 2.8 and present at 3.2. The third
        // is due at 5.0, absent at 4.8 and present at 5.2.
        Assert.Equal(2, enemies.Count);
        output += s.Run("wait 1.6");
        Assert.Equal(2, enemies.Count);
        output += s.Run("wait 0.4");
        Assert.Equal(3, enemies.Count);

        Vector3 last = Vector3.zero;
        output += Until(s, () =>
        {
            // The last position is kept each frame because the enemy is destroyed at the exit and
            // can no longer be read.
            last = first != null ? first.transform.position : last;
            return first == null;
        });
        Assert.True(Vector3.Distance(last, Play.TileAt(19, 18).transform.position) < 1);
        Assert.Contains("Canvas/WaveInfo/EnemyCountText: 1 / 3\n", s.Run("show"));
        output += Until(s, () => enemies.Count == 0);
        Assert.Equal("3 / 3", StageManager.Instance.enemyCount.text);
        Play.NoErrors(output);
    }

    [Fact]
    public void Path_GoesRoundWallsAndThroughTheDoor()
    {
        Session s = Play.Stage();
        // Row 10 is walled from column 1 to 18, with column 15 left for the door, so the only
        // crossing is at column 15.
        string output = Play.Drag(s, 0, Enumerable.Range(1, 14).Select(c => (10, c)).ToArray()) + Play.Drag(s, 0, (10, 16), (10, 17), (10, 18));
        output += s.Run("click BuildTypeButton") + Play.Drag(s, 0, (10, 15)) + s.Run("click SkipButton");
        Assert.Equal("#wwwwwwwwwwwwwwdwww#", Play.Map(s)[10]);

        HashSet<int> crossed = new HashSet<int>();
        Vector3 origin = Play.TileAt(0, 0).transform.position;
        output += Until(s, () =>
        {
            // an enemy stands at the prefab's place until its Start, which the health bar marks
            foreach (Enemy enemy in StageManager.Instance.enemies.Select(e => e.GetComponent<Enemy>()).Where(e => e.healthBar != null))
            {
                // Rows follow x and columns follow z from tile (0, 0). With the 0.25 added, an
                // enemy at 9.8 along x already counts as row 10.
                int row = (int)System.Math.Floor(enemy.transform.position.x - origin.x + 0.25f);
                int col = (int)System.Math.Floor(enemy.transform.position.z - origin.z + 0.25f);
                Assert.False(Play.TileAt(row, col).IsWall(), row + "," + col);
                if (row == 10)
                {
                    crossed.Add(col);
                }
            }
            return StageManager.Instance.currEnemyCount == 3;
        }, 40);
        Assert.Equal(new[] { 15 }, crossed);
        Play.NoErrors(output);
    }

    [Fact]
    public void J15_AnEnemyInARoomFightsItsCat()
    {
        Session s = Play.Stage();
        string output = FightRoom(s) + s.Run("click SkipButton");
        Cat cat = Object.FindObjectOfType<Cat>();
        Enemy mouse = null;
        output += Until(s, () => (mouse = Fighting(1)) != null);
        // Aggro is linked both ways: the enemy points at the cat and the cat lists the enemy.
        Assert.Same(cat.gameObject, mouse.currAggroCat);
        Assert.Contains(mouse.gameObject, cat.aggroedMonster);

        string show = s.Run("wait 1.1\nshow");
        Assert.Equal(Cat.CatState.Battle, cat.state);
        // After one exchange the cat has 17 of 20 health, which is 0.85, and the mouse 4 of 8,
        // which is 0.5. These are the drops of 3 and 4 that the pause test reads.
        Assert.Contains("Canvas/HealthBar(Clone)/Fill: fill 0.85\n", show);
        Assert.Contains("Canvas/HealthBar(Clone)/Fill: fill 0.5\n", show);
        output += s.Run("wait 1");
        Assert.True(mouse == null);
        // The start cost of 5, less 1 for the Tabby and plus 1 point for the grade 1 kill, comes
        // back to 5.
        Assert.Equal(5, DeckManager.Instance.cost);

        Enemy dog = null;
        output += Until(s, () => (dog = Fighting(3)) != null);
        float start = Time.time;
        output += Until(s, () => dog.state != Enemy.EnemyState.Battle);
        // The last argument is decimal places, so the fight must last 3.0 s to one place.
        Assert.Equal(3.0, Time.time - start, 1);
        Assert.Equal(6f, dog.currHealth);
        Play.NoErrors(output);
    }

    [Fact]
    public void Enemy_HitsAsOftenAsItsAttackCount()
    {
        Session s = Play.Stage();
        string output = FightRoom(s) + s.Run("click SkipButton");
        Cat cat = Object.FindObjectOfType<Cat>();
        Enemy mouse = null;
        output += Until(s, () => (mouse = Fighting(1)) != null);
        // The attack count is raised after the fight has begun, so both hits come from the changed
        // value.
        mouse.enemyData.AttackCount = 2;
        output += s.Run("wait 1.1");
        // two hits of 4 - 1 in 1.1 s, not one a frame
        Assert.Equal(14f, cat.currHealth);
        Play.NoErrors(output);
    }

    [Fact]
    public void Enemy_KillRewardsFollowTheGrade()
    {
        Session s = Play.Stage();
        string output = s.Run("click SkipButton\nwait 1.2");
        Enemy enemy = StageManager.Instance.enemies[0].GetComponent<Enemy>();
        DeckManager deck = DeckManager.Instance;
        // These are the kill points for grades 1 to 5. From the start cost of 5 they add up to 5 +
        // 1 + 1 + 2 + 3 + 3 = 15.
        int[] points = { 1, 1, 2, 3, 3 };
        // grades 1 to 3 draw a card at 51 %: under seed 1 the draws give a card, a card, none
        int[] cards = { 1, 1, 0, 2, 3 };
        // a hit below the defense does not heal
        enemy.Damage(enemy.enemyData.Defense - 1);
        Assert.Equal(enemy.enemyData.Health, enemy.currHealth);
        for (int grade = 1; grade <= 5; grade++)
        {
            int cost = deck.cost;
            int count = deck.myCards.Count;
            enemy.enemyData.Grade = grade;
            // State and health are reset before each kill because a dead enemy pays nothing. A hit
            // of health plus defense brings the health to exactly zero.
            enemy.state = Enemy.EnemyState.Move;
            enemy.currHealth = enemy.enemyData.Health;
            enemy.Damage(enemy.enemyData.Health + enemy.enemyData.Defense);
            Assert.Equal(cost + points[grade - 1], deck.cost);
            Assert.Equal(count + cards[grade - 1], deck.myCards.Count);
        }
        Assert.Equal("15", deck.costText.text);
        // a hit on the dead enemy pays nothing again
        enemy.Damage(enemy.enemyData.Health + enemy.enemyData.Defense);
        Assert.Equal(15, deck.cost);
        // grade 3 draws one card or two
        enemy.enemyData.Grade = 3;
        List<int> drawn = new List<int>();
        for (int kill = 0; kill < 8; kill++)
        {
            int count = deck.myCards.Count;
            // Setting the state back to Move makes each of the eight hits count as a fresh kill.
            enemy.state = Enemy.EnemyState.Move;
            enemy.Damage(enemy.enemyData.Health + enemy.enemyData.Defense);
            drawn.Add(deck.myCards.Count - count);
        }
        Assert.Contains(2, drawn);
        Assert.All(drawn, n => Assert.InRange(n, 0, 2));
        output += s.Run("wait 0.1");
        // Within 0.1 s the dead enemy is destroyed and taken off the enemies list.
        Assert.True(enemy == null);
        Assert.Empty(StageManager.Instance.enemies);
        Play.NoErrors(output);
    }

    [Fact]
    public void Cat_AtZeroHealthLiesDeadThirtySeconds()
    {
        Session s = Play.Stage();
        string output = FightRoom(s);
        Cat cat = Object.FindObjectOfType<Cat>();
        // a hit below the defense does not heal
        cat.Damage(cat.data.Defense - 1);
        Assert.Equal(20f, cat.currHealth);
        // A hit of health plus defense brings the cat to zero: it plays dead, its bar shows 0 and
        // IsAlive is false.
        cat.Damage(cat.data.Health + cat.data.Defense);
        string show = s.Run("wait 0.1\nshow");
        Assert.Contains("Cat(Clone): animator isAttacking=False isDead=True\n", show);
        Assert.Contains("Canvas/HealthBar(Clone)/Fill: fill 0\n", show);
        Assert.False(cat.IsAlive());
        // The cat is still dead at 29.9 s and back at 30.1 s, with full health and no health bar
        // shown.
        output += s.Run("wait 29.8");
        Assert.False(cat.IsAlive());

        show = s.Run("wait 0.2\nshow");
        Assert.Contains("Cat(Clone): animator isAttacking=False isDead=False\n", show);
        Assert.True(cat.IsAlive());
        Assert.Equal(20f, cat.currHealth);
        Assert.DoesNotContain("Fill: fill", show);
        Play.NoErrors(output + show);
    }

    [Fact]
    public void J16_ClearedWaveGoesBackToBuildAndTheLastClearsTheStage()
    {
        Session s = Play.Stage();
        string output = s.Run("click SkipButton\nwait 1");
        // Wave 1 ends when the mode returns to BUILD with all three enemies counted, and the build
        // timer starts again at 30.
        output += Until(s, () => GameManager.Instance.gameMode == GAMEMODE.BUILD);
        Assert.Equal(3, StageManager.Instance.currEnemyCount);
        string show = s.Run("wait 0.1\nshow");
        Assert.Contains("Canvas/Timer/TimerText: 30\n", show);
        Assert.Contains("Canvas/BuildModePanel/BuildModeButton", show);
        Assert.DoesNotContain("Canvas/WaveInfo", show);

        show = s.Run("click SkipButton\nwait 1\nshow");
        Assert.Contains("Canvas/WaveInfo/WaveText: Wave : 2 / 2\n", show);
        Assert.Contains("Canvas/WaveInfo/EnemyCountText: 0 / 4\n", show);
        // Wave 2 is the last, so once its four enemies are counted the mode becomes STAGECLEAR
        // instead of BUILD.
        output += Until(s, () => GameManager.Instance.gameMode != GAMEMODE.PLAYING);
        Assert.Equal(4, StageManager.Instance.currEnemyCount);
        show = s.Run("show");
        Assert.Contains("Canvas/StageClear: STAGE CLEAR\n", show);
        Assert.Contains("mode: STAGECLEAR", show);
        Play.NoErrors(output + show);
    }

    [Fact]
    public void J17_SpacePausesTimersWalkingAndFights()
    {
        Session s = Play.Stage();
        StageManager stage = StageManager.Instance;
        string output = FightRoom(s);
        string show = s.Run("key Space\nshow");
        Assert.Contains("mode: BUILD pause: True", show);
        float build = stage.buildTimer;
        output += s.Run("wait 1");
        // Space toggles isPause, and while paused the build timer does not move.
        Assert.Equal(build, stage.buildTimer);

        output += s.Run("key Space\nclick SkipButton\nwait 1.5\nkey Space");
        // The first enemy is out at 1.5 s. While paused it must not move, the wave timer must
        // stand, and the second enemy, due at 3.0 s, must not spawn.
        GameObject mouse = Assert.Single(stage.enemies);
        Vector3 at = mouse.transform.position;
        float wave = stage.waveTimer;
        output += s.Run("wait 2");
        Assert.True(mouse.transform.position == at);
        Assert.Equal(wave, stage.waveTimer);
        Assert.Single(stage.enemies);

        output += s.Run("key Space");
        Assert.False(GameManager.Instance.isPause);
        Enemy enemy = mouse.GetComponent<Enemy>();
        // Pausing the moment the fight begins shows that no hit lands during a pause, because both
        // healths stay full.
        output += Until(s, () => enemy.state == Enemy.EnemyState.Battle) + s.Run("key Space\nwait 2");
        Cat cat = Object.FindObjectOfType<Cat>();
        Assert.Equal(Enemy.EnemyState.Battle, enemy.state);
        Assert.Equal(8f, enemy.currHealth);
        Assert.Equal(20f, cat.currHealth);
        output += s.Run("key Space\nwait 1.1");
        // In 1.1 s after unpausing there is one hit each way: the enemy drops from 8 to 4 and the
        // cat from 20 to 17.
        Assert.Equal(4f, enemy.currHealth);
        Assert.Equal(17f, cat.currHealth);
        Play.NoErrors(output);
    }
}
