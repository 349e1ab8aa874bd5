/*
 * Tests the countdown timer by calling Start once per test through the stub's SendMessage, then
 * feeding Update frames with chosen deltaTime values. Each test gets a fresh Timer with its own
 * Text and GameObjects. The tests check the shown seconds, the win or lose result after 30 s and
 * the button handlers.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TimerTests {
    Timer timer = new Timer { text = new Text(), win = new GameObject(), lose = new GameObject() };

    public TimerTests () {
        timer.SendMessage("Start");
    }

    void Frame (float seconds) {
        Time.deltaTime = seconds;
        timer.SendMessage("Update");
    }

    [Fact]
    public void CountsDownWholeSeconds () {
        // 1024 frames of 1/2048 s add to exactly 0.5 s, which still shows 29; 29.5 s more reaches
        // 30 s and shows 0, but no result yet.
        for (int i = 0; i < 1024; i++) {
            Frame(1F / 2048);
        }
        Assert.Equal("29", timer.text.text);
        Frame(29.5F);
        Assert.Equal("0", timer.text.text);
        Assert.False(timer.win.activeSelf || timer.lose.activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ShowsResultPast30Seconds (bool raised) {
        Frame(30F);
        if (raised) {
            // raise the remaining time to 60 s, as a memory editor would
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            uint half1 = (uint) typeof(Timer).GetField("xorTime1", flags).GetValue(timer);
            // Makes xorTime1 ^ xorTime2 equal 60000, so the timer must win instead of lose.
            typeof(Timer).GetField("xorTime2", flags).SetValue(timer, 60000U ^ half1);
        }
        Frame(0.02F);
        Assert.Equal(raised, timer.win.activeSelf);
        Assert.Equal(!raised, timer.lose.activeSelf);
        Assert.False(timer.enabled);
    }

    [Fact]
    public void ButtonsAskForNewLevelAndQuit () {
        timer.OnClickNewLevel();
        Assert.Equal(0, Application.level);
        timer.OnClickExit();
        Assert.True(Application.quit);
    }
}
