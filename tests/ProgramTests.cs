/*
 * Feeds scripted commands to Program.Main and checks the printed frames: where clicked labels
 * appear, that a left-click number rises, and that a hidden label is reused from the pool.
 */
using System;
using System.IO;
using System.Linq;
using VALMEBEX.FloatingText;
using Xunit;

public class ProgramTests
{
    private static string[] Run(string input)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main();
        // Element i holds the labels printed after the i-th command.
        return output.ToString().Split("---\n");
    }

    [Fact]
    public void LeftClickShowsANumberThatRises()
    {
        var frames = Run("left 1060 540\nwait 0.5\n");
        // The x value traces as (1060 − 960) / 100 = 1.00.
        Assert.Matches(@"^\d\d+ \(1\.00, 0\.00\) 8\n$", frames[0]);
        Assert.Matches(@"^\d\d+ \(1\.00, 1\.00\) 8\n$", frames[1]);
    }

    [Fact]
    public void RightClickShowsTheMessageAtTheMouse() =>
        Assert.Equal("Love da right click! <sprite=3> (-1.00, 2.00) 8\n", Run("right 860 740\n")[0]);

    [Fact]
    public void HiddenLabelIsReusedFromThePool()
    {
        var frames = Run("left 960 540\nwait 2.1\nleft 960 540\n");
        Assert.Equal("", frames[1]);
        Assert.Single(frames[2].Split('\n', StringSplitOptions.RemoveEmptyEntries));
        Assert.Single(UnityEngine.Object.Components.OfType<FMFloatingText>());
    }
}
