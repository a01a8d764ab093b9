using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the engine's state is static, so these tests must not run in parallel.
public class PlayerTests
{
    // Runs the player over a command script and returns what it printed, a line each.
    private static string[] Play(string commands)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Run(new StringReader(commands));
        return output.ToString().Split(Environment.NewLine);
    }

    private static T Component<T>()
    {
        return Program.scene.OfType<T>().Single();
    }

    [Fact]
    public void PlayLoadsTheGameScene()
    {
        Assert.Contains("scene Game", Play("NextScene Game\n"));
        Assert.NotNull(Component<input>());
    }

    [Fact]
    public void ExitQuitsAndNothingAfterItRuns()
    {
        Assert.DoesNotContain("scene Game", Play("ClickExit\nNextScene Game\n"));
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void ArrowsTurnTheDialWithin0To100()
    {
        string[] lines = Play("NextScene Game\nright 10\nright 130\nleft 5\nleft 200\n");
        string[] frequencies = lines.Where(l => l.StartsWith("frequency")).Select(l => l.Split(' ')[1]).ToArray();
        Assert.Equal(new[] { "0.0", "8.0", "100.0", "96.0", "0.0" }, frequencies);
    }

    [Fact]
    public void TargetDriftsBy5ASecondAndTurnsAt0And100()
    {
        string[] lines = Play("NextScene Game\n" + string.Concat(Enumerable.Repeat("1\n", 300)));
        float[] targets = lines.Where(l => l.StartsWith("frequency")).Select(l => float.Parse(l.Split(' ')[3])).ToArray();
        // Heading down from 0, it turns on the first frame and rises on the second.
        Assert.Equal(new[] { 0f, 0f, 0.5f }, targets.Take(3));
        for (int i = 1; i < targets.Length; i++)
        {
            Assert.InRange(targets[i], 0f, 100f);
            Assert.InRange(Math.Abs(targets[i] - targets[i - 1]), 0f, 0.51f);
        }

        // Once turned at 0 it heads up, so from 99.8 it passes 100, is held there and turns.
        TvTuner tv = new TvTuner();
        tv.TargetFrequencyRandomizer();
        tv.targetFreq = 99.8f;
        tv.TargetFrequencyRandomizer();
        Assert.Equal(100f, tv.targetFreq);
        tv.TargetFrequencyRandomizer();
        Assert.Equal(99.5f, tv.targetFreq, 3);
    }

    [Fact]
    public void StaticFollowsTheDistanceToTheTarget()
    {
        Play("NextScene Game\nright 10\n");
        TvTuner tv = Component<TvTuner>();
        Assert.Equal(tv.GetAlpha(Math.Abs(tv.frequency - tv.targetFreq) / 100f), tv.tvStatic.targetCameraAlpha);
        Assert.Equal(0f, tv.GetAlpha(0f));
        Assert.Equal(0.9375f, tv.GetAlpha(0.5f));
        Assert.Equal(1f, tv.GetAlpha(1f));
    }

    [Fact]
    public void KeypadShowsTwoDigitsAndChecksTheCode()
    {
        string[] lines = Play("NextScene Game\nClick1\nClick2\nClick3\nEnter\nClick1\nClick1\nEnter\n");
        string[] shown = lines.Where(l => l.StartsWith("screen") || l.EndsWith("uuuuu") || l == "yayyyy").ToArray();
        Assert.Equal(new[] { "screen ", "screen 1", "screen 12", "screen 12", "buuuuu", "screen ", "screen 1", "screen 11", "yayyyy", "screen " }, shown);
        // Each digit button types its own digit.
        foreach (char digit in "1234567890")
        {
            Assert.Contains("screen " + digit, Play($"NextScene Game\nClick{digit}\n"));
        }
    }
}
