/*
 * Runs the example as a separate dotnet process for each test, writes a script of commands to its
 * standard input and asserts on the text it prints. Run starts Example.dll from the test output
 * folder with an optional mode argument, Show keeps only the status lines that begin with "level
 * ", and First reads the first rock's x and y from one such line. The tests index the lines that
 * Show returns in the same order as the show commands in their script.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Each test types commands into a fresh run of the example, so that no static field leaks.
public class GameTests
{
    /// <summary>
    /// Mode is always passed as a second argument, even when it is the empty default, so the
    /// example receives an empty string rather than no argument.
    /// </summary>
    private static string Run(string commands, string mode = "")
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { ArgumentList = { Path.Combine(AppContext.BaseDirectory, "Example.dll"), mode }, RedirectStandardInput = true, RedirectStandardOutput = true };
        using Process run = Process.Start(start);
        // Each "; " becomes a newline, so every command reaches the example as its own input line;
        // a command that itself contains "; " cannot be sent.
        run.StandardInput.Write(commands.Replace("; ", "\n"));
        // Closing input marks the end of the script before output is read; ReadToEnd then blocks
        // until the child closes its output, so every test waits for the example to finish.
        run.StandardInput.Close();
        return run.StandardOutput.ReadToEnd();
    }

    private static string[] Show(string commands)
    {
        // The output is split on '\n' only, and shown[0] is simply the first line starting with
        // "level ", so the tests rely on each show printing exactly one such line.
        return Run(commands).Split('\n').Where(l => l.StartsWith("level ")).ToArray();
    }

    [Fact]
    public void MenuOpensFadingInWithTheBannerHidden()
    {
        string[] shown = Show("show; wait 2; show");
        Assert.Contains("level Menu; fps 30; fade 0.99; time 1; stop False; banner loaded True shown False", shown[0]);
        Assert.Contains("fade 0.00", shown[1]);
    }

    [Fact]
    public void PlayFadesOutThenLoadsTheGameFreeingThePlayer()
    {
        string[] shown = Show("wait 2; play; wait 0.5; show; wait 1; pause; play; wait 2; show");
        Assert.Contains("level Menu; fps 30; fade 0.40", shown[0]);
        Assert.StartsWith("level Game", shown[1]);
        Assert.Matches("time 1; stop False; banner loaded True shown False.*banners 1$", shown[1]);
    }

    [Fact]
    public void ExitQuitsTheApplication()
    {
        Assert.Contains("quit True", Show("exit; show")[0]);
    }

    [Fact]
    public void QuitAsksNoHidesYesGoesBackToTheMenu()
    {
        string[] shown = Show("play; wait 2; quit; show; no; show; pause; quit; yes; wait 2; show");
        Assert.Contains("confirm True", shown[0]);
        Assert.Contains("confirm False", shown[1]);
        Assert.Contains("level Menu; fps 30; fade 0.41; time 1; stop True; banner loaded True shown False", shown[2]);
    }

    [Fact]
    public void PauseStopsAndUnpauseRestores()
    {
        string[] shown = Show("play; wait 2; pause; show; unpause; show");
        Assert.Matches("time 0; stop True; banner loaded True shown True.*pause True", shown[0]);
        Assert.Matches("time 1; stop False; banner loaded True shown False.*pause False", shown[1]);
    }

    [Fact]
    public void ShareCapturesTheScreenAndSendsItOnADevice()
    {
        DateTime started = DateTime.UtcNow.AddSeconds(-1);
        string output = Run("play; wait 2; share; show", "device");
        // The group captures the file path from the printed EXTRA_STREAM call; if nothing matches,
        // the value is empty and the write-time check below fails.
        string file = Regex.Match(output, "putExtra\\(android.content.Intent.EXTRA_STREAM, android.net.Uri.parse\\(file://(.*tempscreen.png)\\)\\)").Groups[1].Value;
        // The start time was taken one second early, so a screenshot written within the same
        // second as the run still counts as newer.
        Assert.True(File.GetLastWriteTimeUtc(file) > started);
        Assert.Contains("android.content.Intent.setAction(android.content.Intent.ACTION_SEND)", output);
        Assert.Contains("setType(image/png)", output);
        Assert.Contains("share True", output);
    }

    [Fact]
    public void SpaceJumps()
    {
        Assert.Contains("velocity Vector2 { x = 0, y = 6 }", Show("play; wait 2; space; show")[0]);
    }

    [Fact]
    public void ATapJumpsOnlyWhileThePlayerIsNotStopped()
    {
        string[] shown = Show("play; wait 2; pause; touch 1; wait 0.1; unpause; wait 0.1; show; touch 0; wait 0.1; touch 1; wait 0.1; show");
        Assert.Contains("y = 0 }", shown[0]);
        Assert.Contains("y = 6 }", shown[1]);
    }

    private static float[] First(string shown)
    {
        // Both groups stop at whitespace or at the comma after y; if the pattern is absent the
        // values are empty and float.Parse throws, which fails the calling test.
        Match first = Regex.Match(shown, "first Vector3 \\{ x = (\\S+), y = (\\S+),");
        return new[] { float.Parse(first.Groups[1].Value), float.Parse(first.Groups[2].Value) };
    }

    [Fact]
    public void RocksComeEveryTwoSecondsFromAPoolOfFiveAndMoveLeft()
    {
        string[] shown = Show("play; wait 3.5; show; wait 1; show; wait 10; show; wait 2; show; edge; show; wait 2; show");
        Assert.Contains("rocks 1;", shown[0]);
        // The y of the first rock after 3.5 seconds must lie between -3.1 and -0.2.
        Assert.InRange(First(shown[0])[1], -3.1f, -0.2f);
        // The snapshots are one second apart, so an x drop of 3.9 to 4.1 means the first rock
        // moves left about 4 units per second.
        Assert.InRange(First(shown[0])[0] - First(shown[1])[0], 3.9f, 4.1f);
        // One character after "rocks " is taken from each of the last four snapshots and joined,
        // giving "5545" for counts of 5, 5, 4 and 5.
        Assert.Equal("5545", string.Concat(shown.Skip(2).Select(s => Regex.Match(s, "rocks (.)").Groups[1].Value)));
    }

    [Fact]
    public void OnlyTheStickmanLeavingAGateScores()
    {
        // The second "Score: 1" shows that a board passing does not add a point after the
        // stickman's point.
        string[] shown = Show("play; wait 4; pass stickman; show; pass board; show");
        Assert.Contains("Score: 1;", shown[0]);
        Assert.Contains("Score: 1;", shown[1]);
    }

    // The screenshot camera renders one frame at the game over.
    [Fact]
    public void ARockOnTheBoardEndsTheRunWithACrackedBoard()
    {
        string[] shown = Show("play; wait 4; pass stickman; hit board; show; wait 1.7; show; wait 0.2; show");
        Assert.Contains("time 1; stop True; banner loaded True shown True; best 0", shown[0]);
        Assert.Contains("text Needs a board               at 1; pause False; confirm False; over False; stickman False; cracked True", shown[0]);
        Assert.Contains("time 1", shown[1]);
        Assert.Matches("time 0; stop True; banner loaded True shown True; best 1.*over True.*shots 1;", shown[2]);
    }

    [Fact]
    public void ASecondHitChangesNothingAndTheBestScoreIsNotLowered()
    {
        string[] shown = Show("play; wait 4; pass stickman; pass stickman; hit stickman; hit board; wait 2; show; play; wait 4; hit stickman; wait 2; show");
        // After two stickman passes, the later hits leave the score and best at 2.
        Assert.Contains("best 2; quit False; Score: 2; text Has a headache               at 2; pause False; confirm False; over True; stickman False; cracked False", shown[0]);
        // The second run ends at a score of 0, but best still reads 2, so the lower score does not
        // replace it.
        Assert.Contains("best 2; quit False; Score: 0; text Has a headache               at 0", shown[1]);
    }

    [Fact]
    public void TurboRunsToItsEndAndCollisionsComeBackAfterTheNextPoint()
    {
        string[] shown = Show("play; wait 10; pick; wait 0.5; show; pause; unpause; show; wait 7; show; pass stickman; wait 1.8; show; wait 0.3; show");
        Assert.Matches("time 4.*pickables 0; ignored True; turbo True start True finish False", shown[0]);
        Assert.Contains("time 4", shown[1]);
        Assert.Matches("time 1.*ignored True; turbo False start False finish False", shown[2]);
        Assert.Contains("ignored True", shown[3]);
        // Collisions come back only in the snapshot 2.1 seconds after the pass, not in the one
        // taken at 1.8 seconds.
        Assert.Contains("ignored False", shown[4]);
    }

    [Fact]
    public void ViewportCameraFollowsTheAnchorsOnlyWhileTheyShow()
    {
        string[] shown = Show("play; wait 4; show; hit stickman; wait 1.5; show");
        Assert.Contains("viewport False", shown[0]);
        Assert.Contains("viewport True Rect { x = 0.26, y = 0.3, width = 0.48, height = 0.4 } 0.4;", shown[1]);
    }

    [Fact]
    public void SoundPlaysTheClip()
    {
        Assert.Contains("clip crash;", Show("play; wait 2; sound 1; show")[0]);
    }
}
