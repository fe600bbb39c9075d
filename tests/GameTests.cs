/*
 * Runs the built game end to end and checks what a player would see on screen. Play starts the
 * game in a pseudo-terminal, writes a whole scripted session of typed lines at once, then returns
 * the captured screen text. Each test searches that text, sometimes splitting it at a key message,
 * to check that messages and stat blocks appear before or after that point.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class GameTests
{
    // Console.ReadKey refuses redirected input, so the game runs in a pseudo-terminal made by
    // script (util-linux), with the typed lines on its standard input, as a player would type them.
    static string Play(params string[] lines)
    {
        string game = Path.Combine(AppContext.BaseDirectory, "Game.dll");
        var start = new ProcessStartInfo("script")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        // The flags make script quiet, flush output as it comes, return the child's exit status
        // and run the quoted command. Its typescript goes to /dev/null, so no log file is left
        // behind.
        foreach (string arg in new[] { "-qfec", "dotnet \"" + game + "\"", "/dev/null" }) start.ArgumentList.Add(arg);

        using var process = Process.Start(start)!;
        // The read starts before any input is written, so output is drained while the game runs
        // and a full pipe cannot stall it.
        var output = process.StandardOutput.ReadToEndAsync();
        process.StandardInput.Write(string.Join("\n", lines) + "\n");
        // Closing input marks the end of the scripted session. A game that still wants keys then
        // hangs and is caught by the timeout below.
        process.StandardInput.Close();
        if (!process.WaitForExit(TimeSpan.FromMinutes(2)))
        {
            process.Kill(true);
            Assert.Fail("The game was still waiting for input:\n" + output.Result);
        }
        // The terminal ends lines with "\r\n". Stripping "\r" lets the expected stat blocks be
        // written with "\n" alone.
        return output.Result.Replace("\r", "");
    }

    [Fact]
    public void CharacterCreationRefusesBadAnswersAndOtherClassesEndOnANotice()
    {
        string screen = Play("", "", "Bob", "wizard", "gang member", "", "");

        int refused = screen.IndexOf("What? That's no answer. Pick an actual name, loser!");
        Assert.True(refused >= 0);
        // The name prompt must appear again after the refusal, not only before it.
        Assert.Contains("State your full name.", screen.Substring(refused));
        Assert.Contains("I see.. So your name is Bob. I will keep that in mind.", screen);
        Assert.Contains("No no that cant be right... Its not even a class!", screen);
        Assert.Contains("I see, so you will be a low ranking Minion.", screen);
        Assert.Contains("Theres nothing here yet, unfortunately. Try 'Engineer'!", screen);
        Assert.DoesNotContain("-= This is the end of a demo =-", screen);
    }

    [Fact]
    public void EngineerWhoSignsBuildsTheStrangeMachine()
    {
        string screen = Play("Light", "1", "", "", "2", "i", "e", "e", "1", "", "1", "", "1", "", "2",
            "2", "i", "e", "e", "1", "", "");

        int built = screen.IndexOf("You finish 'The strange machine'!");
        Assert.True(built >= 0);
        // Splitting at the build message checks that Tech rises from 10 to 13 and that the machine
        // is in the inventory only after it is built.
        string morning = screen.Substring(0, built), night = screen.Substring(built);
        Assert.Contains("Ah, The name of the engineer?", morning);
        Assert.Contains("Tech: 10\nStrength: 1\nSpeed: 5\nCharisma: 0\nCredits: 50\nSanity: 80\n", morning);
        Assert.Contains("It is day 1.", morning);
        Assert.Contains("Notebook", morning);
        Assert.Contains("Engineering kit", morning);
        Assert.DoesNotContain("Strange Machine", morning);
        Assert.Contains("Tech: 13\n", night);
        Assert.Contains("Strange Machine\n-= A weird Machine you were asked to build.", night);
        Assert.Contains("-= This is the end of a demo =-", night);
    }

    [Fact]
    public void EngineerWhoDeclinesStaysInsideIntoDayTwo()
    {
        string screen = Play("Light", "engineer", "", "", "1", "", "2", "", "2", "2", "2", "e", "1", "", "");

        Assert.Contains("You stay inside the shop until the day ends.", screen);
        Assert.Contains("Tech: 12\nStrength: 1\nSpeed: 5\nCharisma: 0\nCredits: 50\nSanity: 70\n", screen);
        Assert.Contains("It is day 2.", screen);
        Assert.Contains("-= This is the end of a demo =-", screen);
    }
}
