/*
 * Walks the title, loading and story scenes through clicks, waits and keys, and reads the show
 * output back. The loading scene holds for about ten seconds before it opens the next scene, and
 * its slider follows that time. F1 there returns to the title. Value takes the text after a prefix
 * from the one line that starts with it, and it fails when no line or several lines do.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests
{
    // What `show` printed after that prefix.
    static string Value(string output, string prefix)
    {
        return output.Split('\n').Single(l => l.StartsWith(prefix)).Substring(prefix.Length);
    }

    static float ButtonY()
    {
        return GameObject.Find("NextButton").transform.position.y;
    }

    [Fact]
    public void J1_StartGoesThroughLoadingToStory()
    {
        Session s = new Session("TitleScene");

        string loading = s.Run("click StartButton\nshow");
        Assert.Contains("scene: LoadScene", loading);
        string story = s.Run("wait 10.1\nshow");
        Assert.Contains("scene: StoryScene", story);
        Assert.Contains("Canvas/StoryText1: Long ago, a witch lived at the bottom of a dungeon.", story);
        Assert.DoesNotContain("StoryText2", story);
        Play.NoErrors(loading + story);
    }

    [Fact]
    public void J2_QuitEndsTheSession()
    {
        Session s = new Session("TitleScene");

        Assert.False(s.Ended);
        Play.NoErrors(s.Run("click QuitButton"));
        Assert.True(s.Ended);
    }

    [Fact]
    public void J3_TitleCatAnimator()
    {
        Session s = new Session("TitleScene");

        // Jump followed by Walk leaves only Walk true, so each call clears the other flags.
        string walk = s.Run("send TitleCat SetAnimatorString Jump\nsend TitleCat SetAnimatorString Walk\nshow");
        Assert.StartsWith("Walk=True Jump=False Sit=False RandomIdle=", Value(walk, "TitleCat: animator "));
        string idle = s.Run("send TitleCat SetAnimatorString Idle\nshow");
        Assert.StartsWith("Walk=False Jump=False Sit=False RandomIdle=", Value(idle, "TitleCat: animator "));
        Play.NoErrors(walk + idle);

        Animator animator = GameObject.Find("TitleCat").GetComponent<Animator>();
        HashSet<int> seen = new HashSet<int>();
        for (int i = 0; i < 100; i++)
        {
            // RandomIdle is set out of range before each entry, so every value read back comes
            // from the state's own draw. In 100 entries each of 0 to 3 must appear, and nothing
            // else.
            animator.SetInteger("RandomIdle", 99);
            EngineHost.EnterState(animator);
            seen.Add(animator.GetInteger("RandomIdle"));
        }
        Assert.Equal(new[] { 0, 1, 2, 3 }, seen.OrderBy(v => v));
    }

    [Fact]
    public void J4_LoadingScreenTipSliderAndF1()
    {
        Session s = new Session("TitleScene");

        string half = s.Run("click StartButton\nwait 5\nshow");
        LoadingSceneManager manager = Object.FindObjectOfType<LoadingSceneManager>();
        Assert.Equal(5, manager.loadTipString.Length);
        Assert.Contains(Value(half, "Canvas/LoadingTipText: "), manager.loadTipString);
        // Five seconds into the ten-second hold, the slider stands at about one half.
        Assert.InRange(manager.LoadSlider.value, 0.49f, 0.51f);
        string back = s.Run("key F1\nshow");
        Assert.Contains("scene: TitleScene", back);
        Assert.Contains("Canvas/StartButton/Text: Start", back);
        Play.NoErrors(half + back);
    }

    [Fact]
    public void Loading_ActivatesOnlyAfterForcedTime()
    {
        Session s = new Session("TitleScene");

        string before = s.Run("click StartButton\nwait 9.9\nshow");
        Assert.Contains("scene: LoadScene", before);
        // At 9.9 s the slider is nearly full but the scene has not changed, and 0.2 s later it
        // has.
        Assert.InRange(Object.FindObjectOfType<LoadingSceneManager>().LoadSlider.value, 0.98f, 1f);
        Assert.Contains("scene: StoryScene", s.Run("wait 0.2\nshow"));
    }

    [Fact]
    public void J5_StoryNextButton()
    {
        Session s = new Session("StoryScene");

        string second = s.Run("click NextButton\nshow");
        Assert.DoesNotContain("StoryText1", second);
        Assert.Contains("Canvas/StoryText2: Her seven cats kept her company and kept her safe.", second);
        // After the second text, two more clicks leave the story for the loading scene.
        Assert.Contains("scene: LoadScene", s.Run("click NextButton\nclick NextButton\nshow"));
        Assert.Contains("scene: TutorialStoryScene", s.Run("wait 10.1\nshow"));

        string third = s.Run("click NextButton\nclick NextButton\nshow");
        Assert.Contains("Canvas/StoryText3: ", third);
        // The button sits at y 100 while the third text shows and moves to 540 with the fourth.
        Assert.Equal(100f, ButtonY());
        string fourth = s.Run("click NextButton\nshow");
        Assert.DoesNotContain("StoryText3", fourth);
        Assert.Contains("Canvas/StoryText4: Witch: The intruders walk from the enter to the exit.", fourth);
        Assert.Equal(540f, ButtonY());
        Play.NoErrors(second + third + fourth);
    }
}
