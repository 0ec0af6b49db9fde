/*
 * Plays the game end to end: each test points PlayerPrefs at a new file, starts the program, sends
 * it typed commands and matches the text they print. Start seeds the unlocked levels, Run joins
 * the output of a command list, and Drag expands one drag into its press, move, short wait and
 * release. Tests run one at a time because the scene list, the input, the ad flag and the prefs
 * path are static and shared by every test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The level select and each level, played through the example's scene and typed commands, then the rules they rest on.</summary>
public class GameTests
{
    /// <summary>Starts the scene with the given levels (numbered from 1) stored as unlocked.</summary>
    static void Start(params int[] levels)
    {
        // A new file name per start means no test sees another's unlocks; the file does not exist
        // yet, so the first read starts from an empty table, and a changed path forces that
        // reload.
        PlayerPrefs.path = Path.Combine(AppContext.BaseDirectory, Guid.NewGuid() + ".prefs");
        foreach (int n in levels)
        {
            // Stored indexes count from 0, so Start(3) stores level2; level0 needs no entry
            // because gameController's Awake always stores it.
            PlayerPrefs.SetInt(memoryMessage.LEVEL + (n - 1), 1);
        }
        Program.Start();
    }

    /// <summary>
    /// Each command's printed text is kept in order, so an empty result means no command printed
    /// anything.
    /// </summary>
    static string Run(params string[] commands) => string.Concat(commands.Select(Program.Do));

    /// <summary>
    /// Drag("tri1", 200, 200, 900, 500) gives down tri1 200 200, move 900 500, wait 0.1, then up
    /// tri1 900 500.
    /// </summary>
    static string[] Drag(string name, int x, int y, int toX, int toY) =>
        new[] { $"down {name} {x} {y}", $"move {toX} {toY}", "wait 0.1", $"up {name} {toX} {toY}" };

    [Fact]
    public void LevelButtonsShowOpenOrClosedPicture()
    {
        // With 3 stored and level 1 always open, the buttons checked cover open, closed and open.
        Start(3);
        string shown = Run("show btnLevel1", "show btnLevel2", "show btnLevel3", "show txtLevelName2");
        Assert.Contains("sprite=levelPic/open/1", shown);
        Assert.Contains("sprite=levelPic/close/2", shown);
        Assert.Contains("sprite=levelPic/open/3", shown);
        Assert.Contains("text=关卡2", shown);
    }

    [Fact]
    public void PagesStepByButtonsAndSwipesWithinZeroToSix()
    {
        Start();
        Assert.Contains("position=(0, 0, 0)", Run("click btnLeft", "show page"));
        // Page k sits at -1500 k; six steps reach page 6 at -9000, so the seventh right click must
        // leave it there.
        Assert.Contains("position=(-9000, 0, 0)", Run("click btnRight", "click btnRight", "click btnRight", "click btnRight", "click btnRight", "click btnRight", "click btnRight", "show page"));
        // A 300 px leftward swipe on the last page and a 199 px rightward one both keep page 6;
        // the next check shows 200 px is enough to step back to page 5 at -7500.
        Assert.Contains("position=(-9000, 0, 0)", Run("down - 800 500", "up - 500 500", "down - 500 500", "up - 699 500", "wait 5", "show page"));
        Assert.Contains("position=(-7500, 0, 0)", Run("down - 500 500", "up - 700 500", "wait 5", "show page"));
    }

    [Fact]
    public void UnlockedLevelStartsInTheGamePanel()
    {
        Start();
        string shown = Run("click btnLevel1", "show Level1", "show GamePanel", "show choseLevelPanel", "show btnPassLevel", "show btnPromptCost", "show btnPromptOver");
        // Scene builds btnPromptCost and btnPassLevel hidden and btnPromptOver shown, so each of
        // these states comes from starting the level.
        foreach (string seen in new[] { "Level1 active=True", "GamePanel active=True", "choseLevelPanel active=False", "btnPassLevel active=True", "btnPromptCost active=True", "btnPromptOver active=False" })
        {
            Assert.Contains(seen, shown);
        }
    }

    [Fact]
    public void LockedLevelOpensTrialPanelAndNoAdNotice()
    {
        Start();
        Assert.Contains("samplePlay active=True", Run("click btnLevel2", "show samplePlay"));
        // The exact output shows the locked level made no Level2 object at all.
        Assert.Equal("no object Level2\n", Run("show Level2"));
        Assert.Contains("NoAdvObj active=True", Run("click btnAdv", "show NoAdvObj"));
        Assert.Contains("NoAdvObj active=False", Run("click btnNoAdvClose", "show NoAdvObj"));
        Assert.Contains("samplePlay active=False", Run("click btnSampleClose", "show samplePlay"));
    }

    [Fact]
    public void WatchedAdUnlocksTheChosenLevel()
    {
        Start();
        Ads.Ready();
        // The unlock lands on the level clicked first, so the second click on btnLevel2 opens it
        // instead of the trial panel.
        string shown = Run("click btnLevel2", "click btnAdv", "show samplePlay", "show NoAdvObj", "click btnLevel2", "show Level2");
        Assert.Contains("samplePlay active=False", shown);
        Assert.Contains("NoAdvObj active=False", shown);
        Assert.Contains("Level2 active=True", shown);
    }

    [Fact]
    public void CloseButtonAndBackKeyShowTheMenu()
    {
        Start();
        Assert.Contains("menuPanel active=True", Run("click btnClose", "show menuPanel"));
        Start();
        Assert.Contains("choseLevelPanel active=False", Run("back", "show menuPanel", "show choseLevelPanel"));
        Assert.Contains("menuPanel active=True", Run("show menuPanel"));
    }

    [Fact]
    public void Level3TiltBringsTheWinningZoneElseTheMoverFails()
    {
        Start(3);
        Assert.Equal("win\n", Run("click btnLevel3", "tilt 1", "wait 5"));
        // The play area eases from its own angles toward a 90 degree roll.
        Assert.Contains("angles=(0, 0, 85.", Run("wait 2", "show imgWF"));
        Assert.Contains("offset=(1, 0)", Run("show roller"));
        Start(3);
        // With no tilt command the mover reaches failZone within the same five seconds.
        Assert.Equal("fail\n", Run("click btnLevel3", "wait 5"));
    }

    [Fact]
    public void Level4TwoTriItemsWinRopeAndNoTriFail()
    {
        Start(4);
        Run(new[] { "click btnLevel4" }.Concat(Drag("tri1", 200, 200, 900, 500)).ToArray());
        Assert.Contains("reachObj1 active=True", Run("show reachObj1"));
        // Nothing after 2.9 s and a win by 0.2 s more puts the win about three seconds after the
        // second drop.
        Assert.Equal("", Run(Drag("tri2", 400, 200, 900, 500).Append("wait 2.9").ToArray()));
        Assert.Equal("win\n", Run("wait 0.2"));
        Start(4);
        // The rope alone fails between 3.9 and 4.1 s after it is pulled.
        Assert.Equal("", Run("click btnLevel4", "click btnRope", "wait 3.9"));
        Assert.Equal("fail\n", Run("wait 0.2"));
        Start(4);
        // A NoTri item stays where it was dropped, and the fail follows within 2.1 s.
        Assert.Contains("noTri active=True position=(900, 500, 0)", Run(new[] { "click btnLevel4" }.Concat(Drag("noTri", 600, 200, 900, 500)).Append("show noTri").ToArray()));
        Assert.Equal("fail\n", Run("wait 2.1"));
    }

    [Fact]
    public void Level5CapWinsAfterOneSecondAndUnlocksTheNextLevel()
    {
        Start(5);
        Assert.Equal("", Run("click btnLevel5", "wait 2.5", "click btnCap", "wait 0.9"));
        Assert.Equal("win\n", Run("wait 0.2"));
        // The prefs path is unchanged, so the rebuilt level select reads the unlock the win
        // stored.
        Program.Start();
        Assert.Contains("sprite=levelPic/open/6", Run("show btnLevel6"));
    }

    [Fact]
    public void Level5CupRisesOnlyOnceAndAlone()
    {
        Start(5);
        // A cup rises 8 px, and a second click on the same cup raises it no further.
        Assert.Contains("position=(960, 308, 0)", Run("click btnLevel5", "wait 2.5", "click btnCup2", "click btnCup2", "show btnCup2"));
        string shown = Run("click btnCup3", "show btnCup2", "show btnCup3");
        Assert.Contains("btnCup2 active=True position=(960, 300, 0)", shown);
        Assert.Contains("btnCup3 active=True position=(1320, 308, 0)", shown);
    }

    [Fact]
    public void Level6RightAnswersWinAnyWrongOneFails()
    {
        Start(6);
        Assert.Contains("第二题", Run("click btnLevel6", "click btnStart", "click btnA", "wait 1.5", "show imgA1", "show txtQuestion"));
        Assert.Equal("win\n", Run("click btnB", "wait 1.5", "click btnA"));
        // Each list fails at a different question: the first, the second and the third.
        foreach (string[] answers in new[] { new[] { "btnB" }, new[] { "btnA", "btnA" }, new[] { "btnA", "btnB", "btnB" } })
        {
            Start(6);
            Assert.EndsWith("fail\n", Run(new[] { "click btnLevel6", "click btnStart" }.Concat(answers.SelectMany(a => new[] { "click " + a, "wait 1.5" })).ToArray()));
        }
    }

    [Fact]
    public void Level7TenDistinctSegmentsWinARepeatedOneFails()
    {
        Start(7);
        string[] start = { "click btnLevel7", "click btnStart" };
        // Points 1 2 3 4 5 1 3 5 2 4 1 trace segments 12, 23, 34, 45, 15, 13, 35, 25, 24 and 14,
        // all ten pairs of five points once each.
        Assert.Equal("win\n", Run(start.Concat("1234513524".Select(p => "enter point" + p)).Append("enter point1").ToArray()));
        Start(7);
        // Going 1, 2, 1 draws segment 12 twice.
        Assert.Equal("fail\n", Run(start.Concat(new[] { "enter point1", "enter point2", "enter point1" }).ToArray()));
    }

    [Fact]
    public void Level8SevenBasketsInTheirSlotsWin()
    {
        Start(8);
        Run("click btnLevel8");
        // Dropped on slot 2 at (300, 700), basket 1 ends back at its start.
        Assert.Contains("basket1 active=True position=(150, 150, 0)", Run(Drag("basket1", 150, 150, 300, 700).Append("show basket1").ToArray()));
        Assert.Equal("win\n", Run(Enumerable.Range(1, 7).SelectMany(i => Drag("basket" + i, 150 * i, 150, 150 * i, 700)).Append("wait 0.1").ToArray()));
        Assert.Contains("window active=True position=(1800, 500, 0)", Run("down window 1500 500", "up window 1600 500", "show window"));
    }

    [Fact]
    public void Level9FiveSecondsOfContactWinLeavingPauses()
    {
        Start(9);
        // Three seconds in contact and three out print nothing, while 3 + 2.1 s of contact wins,
        // so time in contact adds up across the pause.
        Assert.Equal("", Run("click btnLevel9", "enter Level9", "wait 3", "exit Level9", "wait 3"));
        Assert.Equal("win\n", Run("enter Level9", "wait 2.1"));
    }

    [Fact]
    public void Level28FlameCarriedIntoTheFireLightsTheLevel()
    {
        Start(28);
        // Pressing handle brings the flame from (200, 300) onto handle's spot.
        Assert.Contains("flame active=True position=(200, 200, 0)", Run("click btnLevel28", "down handle 200 200", "show flame"));
        Assert.Contains("imgFire active=True", Run("move 1500 600", "wait 0.1", "show imgFire"));
        Assert.Equal("win\n", Run("wait 1.3"));
    }
}
