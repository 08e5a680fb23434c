using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    [Fact]
    public void MainMenuOpensEachGame()
    {
        // Button names are paired with scene names; the panjatpinang button opens the scene named
        // panjat pinang, with a space.
        foreach (var (button, scene) in new[] { ("tariktambang", "tariktambang"), ("makankerupuk", "makankerupuk"),
            ("kibarbendera", "kibarbendera"), ("panjatpinang", "panjat pinang") })
        {
            Program.Load("mainmenu");
            Assert.StartsWith(scene + " | Main Camera", Program.Run("click " + button));
        }
    }

    [Fact]
    public void MusicButtonMutesAndUnmutes()
    {
        Program.Load("mainmenu");
        Assert.Contains("Main Camera muted | musik off", Program.Run("click musik"));
        Assert.Contains("Main Camera | musik on", Program.Run("click musik"));
    }

    [Fact]
    public void EscapeQuitsFromTheMenu()
    {
        Program.Load("mainmenu");
        Program.Run("key Escape");
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void TarikTambangRightSwipesPullTheRopeToAWin()
    {
        Program.Load("tariktambang");
        Assert.Contains("slider 250 |", Program.Run("swipe 100 500 900 500"));
        Assert.Contains("slider 249.8 |", Program.Run("click mulai"));
        Assert.Contains("slider 273.4 | merah | biru |", Program.Run("swipe 100 500 900 500"));
        Assert.Contains("slider 272 | merah gerak | biru gerak |", Program.Run("swipe 100 500 300 500"));
        Assert.Contains("slider 270.6 |", Program.Run("swipe 900 500 100 500"));
        var line = "";
        // Right swipes repeat, at most 20 times, until menang shows; the slider then sits at its
        // maximum of 500.
        for (var i = 0; i < 20 && !line.Contains("| menang"); i++)
            line = Program.Run("swipe 100 500 900 500");
        Assert.Contains("slider 500 | merah | biru | menang | ulang | menu", line);
    }

    [Fact]
    public void MakanKerupukBitesInTheZoneAndLosesChancesOutside()
    {
        Program.Load("makankerupuk");
        Assert.Contains("Kesempatan = 3", Program.Run("tap 1 1"));
        Program.Run("click mulai");
        Assert.Contains("Kesempatan = 2", Program.Run("tap 1 1"));
        Program.Run("tap 1 1");
        for (var bites = 0; bites < 5; bites++)
        {
            // Waits one frame at a time until the moving bar is between 0.9 and 1, then taps there
            // and expects the kerupuk sprite to step from kerupuk_1 up to kerupuk_4, where
            // Math.Min holds it; the second loop waits until the bar leaves 0.5 to 1.5, so the
            // next bite is not taken on the same pass.
            while (Slider() < 0.9f || Slider() > 1f)
                Program.Run("wait 0.02");
            Assert.Contains("kerupuk kerupuk_" + Math.Min(bites + 1, 4), Program.Run("tap 1 1"));
            while (Slider() > 0.5f && Slider() < 1.5f)
                Program.Run("wait 0.02");
        }
        Assert.Contains("Kesempatan = 0\" | menang \"MENANG\" | kalah | menu | ulang", Program.Run("tap 1 1"));

        Program.Load("makankerupuk");
        Program.Run("click mulai");
        Program.Run("tap 1 1");
        Program.Run("tap 1 1");
        // Three taps outside the zone after mulai use up all three chances and show kalah.
        Assert.Contains("Kesempatan = 0\" | menang | kalah \"KALAH\" | menu | ulang", Program.Run("tap 1 1"));
    }

    static float Slider() => GameObject.Find("slider").GetComponent<Slider>().value;

    [Fact]
    public void KibarBenderaDownSwipesRaiseTheFlagBeforeTheClockRunsOut()
    {
        Program.Load("kibarbendera");
        Program.Run("click mulai");
        Assert.Contains("bendera | pewaktu", Program.Run("swipe 500 500 500 1500"));
        // 200 Moved steps make this swipe 202 frames for the clock to run.
        Assert.Contains("bendera (0.00, 8.00, 0.00) | pewaktu 26.6 | tinggi \"Tinggi : 1.6 m\" | waktu \"Waktu : 27\" | menang | menu | ulang",
            Program.Run("swipe 500 1500 500 500 200"));

        Program.Load("kibarbendera");
        Program.Run("click mulai");
        // wait 31 runs 1550 frames, which is past the 30-second clock.
        Assert.Contains("pewaktu 0 | tinggi \"Tinggi : 0 m\" | waktu \"Waktu : 0\" | kalah | menu | ulang", Program.Run("wait 31"));
    }

    [Fact]
    public void PanjatPinangCountsDownAndStopsAtZero()
    {
        Program.Load("panjat pinang");
        // 28.98 is 30 less 51 frames of 0.02: the 50 of wait 1 and the one that Load runs.
        Assert.EndsWith("pewaktu 28.98", Program.Run("wait 1"));
        var stdout = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        Assert.EndsWith("pewaktu 0", Program.Run("wait 30"));
        Console.SetOut(stdout);
        Assert.Contains("Waktu habis", log.ToString());
    }

    [Fact]
    public void PanjatPinangClimberMovesAgainstTheFinger()
    {
        Program.Load("panjat pinang");
        // The finger moves by (+100, +200) over the swipe, and the climber ends at (-10, -20), the
        // opposite way.
        Assert.Contains("pemanjat (-10.00, -20.00, 0.00)", Program.Run("swipe 500 500 600 700"));
    }

    [Fact]
    public void UlangLoadsTheSameGameAfresh()
    {
        Program.Load("kibarbendera");
        Program.Run("click mulai");
        Program.Run("wait 31");
        // The exact line shows every object at Build's starting values, with the end-of-game texts
        // and buttons hidden again.
        Assert.Equal("kibarbendera | Main Camera | tiang | bendera | pewaktu 30 | tinggi \"Tinggi : 0 m\" | waktu \"Waktu : 30\" | mulai",
            Program.Run("click ulang"));
    }

    [Fact]
    public void MenuButtonWhenShownAndEscapeLeaveTheGame()
    {
        Program.Load("kibarbendera");
        Assert.Equal("no button menu is shown", Program.Run("click menu"));
        Program.Run("click mulai");
        Program.Run("wait 31");
        Assert.StartsWith("mainmenu |", Program.Run("click menu"));

        Program.Load("tariktambang");
        // Escape from a game loads ember, which Build gives only its camera.
        Assert.Equal("ember | Main Camera", Program.Run("key Escape"));
    }
}
