/*
 * Drives the game end to end through Host, as a player would: the constructor resets the statics
 * the scripts share, each test opens a scene with Host.Open and types commands through Host.Do,
 * and then checks objects found by name, the score text, PlayerPrefs, Time.timeScale and lines
 * printed to the redirected console. Host.Do ends every command with a frame, so a queued physics
 * message has been delivered by the time the command returns. Sounds and ads exist here only as
 * printed lines, so counting exact lines is how a test checks them.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share statics (the score, PlayerPrefs, time), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a scene through the host and types commands, as a player would.</summary>
public class GameTests
{
    /// <summary>
    /// Console.SetOut points here, so this holds every line Player.Say prints during the test.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit makes a new instance for each test, so this reset runs before each one.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(output);
        // counthit is static and carries the score from one level into the next, so it starts each
        // test at zero unless the test sets it.
        throwball4.counthit = 0;
        // PlayerPrefs lives in a static dictionary for the whole run, so both keys are written
        // back to 0 rather than left from an earlier test.
        PlayerPrefs.SetInt("unlock", 0);
        PlayerPrefs.SetInt("highscore", 0);
        // A test that ends paused or on a panel leaves timeScale at 0, which would stop scaled
        // time in the next test.
        Time.timeScale = 1f;
    }

    static void Play(string scene, params string[] commands)
    {
        // Open loads the scene and runs its first frame, so Start has run and the build's queued
        // trigger has been delivered before the first command.
        Host.Open(scene);
        Do(commands);
    }

    static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Do(command);
        }
    }

    /// <summary>
    /// First throws when no object has that name, so an object missing from the current scene fails
    /// the test; after a load only the new scene's objects are searched.
    /// </summary>
    static GameObject Find(string name) => Player.objects.First(o => o.name == name);

    static string Score => Find("score").GetComponent<Text>().text;

    /// <summary>
    /// Counts whole lines that equal the text; TrimEnd strips the carriage return that a Windows
    /// line end leaves after splitting on the newline.
    /// </summary>
    int Lines(string line) => output.ToString().Split('\n').Count(l => l.TrimEnd() == line);

    /// <summary>
    /// Checks the loaded scene's name and the score text together.
    /// </summary>
    void AssertWon(string scene, string score)
    {
        Assert.Equal(scene, Application.loadedLevelName);
        Assert.Equal(score, Score);
    }

    /// <summary>
    /// With unlock 5, locks 2 to 5 are hidden and the locks above, such as 6 and 30, stay shown.
    /// </summary>
    [Fact]
    public void MenuHidesTheLocksUpToTheSavedUnlock()
    {
        PlayerPrefs.SetInt("unlock", 5);
        Play("mainmenu");
        Assert.All(new[] { 2, 3, 4, 5 }, n => Assert.False(Find("lock" + n).activeSelf));
        Assert.All(new[] { 6, 30 }, n => Assert.True(Find("lock" + n).activeSelf));
    }

    /// <summary>
    /// Unlock 2 hides lock2, so Host.Click lets the loadtwo click through.
    /// </summary>
    [Fact]
    public void MenuButtonStartsItsLevelWithItsScoreAfterAnAd()
    {
        PlayerPrefs.SetInt("unlock", 2);
        Play("mainmenu");
        // Fetched before the click, because after the load this object is no longer in
        // Player.objects and Find would throw.
        GameObject loading = Find("loading");
        Do("click loadtwo");
        Assert.True(loading.activeSelf);
        Assert.Equal(1, Lines("ad interstitial"));
        Assert.Equal(1, Lines("ad hidebanner"));
        // The new level's first frame has run by then, because Host.Do applies the pending load
        // before its frame.
        AssertWon("level2", "Score:30");
    }

    /// <summary>
    /// With unlock 2, lock3 is still active, so Host.Click reports the cover and loadthree is never
    /// called.
    /// </summary>
    [Fact]
    public void LockedLevelButtonTakesNoClick()
    {
        PlayerPrefs.SetInt("unlock", 2);
        Play("mainmenu", "click loadthree");
        Assert.Equal("mainmenu", Application.loadedLevelName);
        Assert.Equal(0, Lines("ad interstitial"));
        Assert.Equal(0, throwball4.counthit);
    }

    [Fact]
    public void LevelOneButtonStartsFromNothingWhateverScoreWasCarried()
    {
        // Any score carried in must give way to 0 when level 1 is started from the menu.
        throwball4.counthit = 500;
        Play("mainmenu", "click loadone");
        AssertWon("level1", "Score:0");
    }

    [Fact]
    public void LevelStartShowsTheCarriedScoreWithPanelsHiddenAndTimeRunning()
    {
        throwball4.counthit = 100;
        // Set to 0 before opening, to show that the level's start sets it back to 1.
        Time.timeScale = 0f;
        Play("level4");
        Assert.Equal("Score:100", Score);
        Assert.Equal(1f, Time.timeScale);
        Assert.All(new[] { "levelpanel", "pausepanel", "gameover", "resume" }, n => Assert.False(Find(n).activeSelf));
        Assert.True(Find("pause").activeSelf);
    }

    [Fact]
    public void DragFromTheBallThrowsIt()
    {
        // The press at screen (200, 100) becomes a ray from world (2, 1, -9.7) along +z, which
        // crosses the ball's unit box at (2, 1, 0); the release is 30 pixels to the right.
        Play("level1", "press 200 100", "release 230 100");
        Assert.Equal(1, Lines("sound throw1"));
        // Compared as strings because Vector3 prints one decimal, so small float rounding does not
        // fail the test.
        Assert.Equal(new Vector3(24f, 5.6f, -12f).ToString(), Find("Ball").GetComponent<Rigidbody>().velocity.ToString());
    }

    [Fact]
    public void PressOffTheBallThrowsNothing()
    {
        // Screen (500, 500) is world (5, 5), far from the ball at (2, 1), so no throw starts and
        // the velocity stays zero.
        Play("level1", "press 500 500", "release 530 500");
        Assert.Equal(0, Lines("sound throw1"));
        Assert.Equal(new Vector3(), Find("Ball").GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void HittingABottleScoresTenAndBreaksIt()
    {
        // Bottle 1 is the object named 1; the score goes from 0 to 10.
        Play("level1", "trigger Ball 1");
        Assert.Equal("Score:10", Score);
        Assert.Equal(1, Lines("sound glassbreak"));
        Assert.False(Find("1").activeSelf);
        Assert.True(Find("glass1").activeSelf);
    }

    [Fact]
    public void ReachingTheTargetWinsThenShowsThePanelAndSavesTheUnlock()
    {
        // Three bottles make 30. Each wait 1 is 60 frames, and the two waits show that the panel
        // comes between one and two seconds after the win.
        Play("level1", "trigger Ball 1", "trigger Ball 2", "trigger Ball 3", "wait 1");
        Assert.True(Find("star").activeSelf);
        Assert.False(Find("Ball").activeSelf);
        Assert.False(Find("stone(Clone)").activeSelf);
        Assert.False(Find("levelpanel").activeSelf);
        Do("wait 1");
        Assert.True(Find("levelpanel").activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("unlock"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, Lines("sound levelup"));
        Assert.Equal(1, Lines("ad interstitial"));
    }

    [Fact]
    public void PauseAdLeavesTheLevelItsOneGuardedAd()
    {
        // The pause shows one ad, and the later win still shows its own, so two in all.
        Play("level1", "click pausee", "click Resumee", "trigger Ball 1", "trigger Ball 2", "trigger Ball 3", "wait 2");
        Assert.Equal(2, Lines("ad interstitial"));
    }

    [Fact]
    public void HighscoreKeepsTheBestScore()
    {
        // A score of 10 leaves a saved 15 alone; the second bottle makes 20, which replaces it.
        PlayerPrefs.SetInt("highscore", 15);
        Play("level1", "trigger Ball 1");
        Assert.Equal(15, PlayerPrefs.GetInt("highscore"));
        Do("trigger Ball 2");
        Assert.Equal(20, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void CountdownRunsOutIntoGameOver()
    {
        Play("level1", "wait 5");
        // The range allows for waits being counted in whole frames.
        Assert.InRange(Find("slider").GetComponent<Slider>().value, 9.9f, 10.1f);
        Assert.False(Find("gameover").activeSelf);
        Do("wait 10");
        Assert.True(Find("gameover").activeSelf);
        Assert.False(Find("Ball").activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, Lines("sound timeup"));
        Assert.Equal(1, Lines("ad interstitial"));
    }

    [Fact]
    public void TimedLevelHidesBottlesAndMovesTheArrowOnSchedule()
    {
        // 2.1 seconds is 126 frames at timeScale 1.
        Play("level16", "wait 2.1");
        Assert.False(Find("2").activeSelf);
        Assert.False(Find("arrow1").activeSelf);
        Assert.True(Find("arrow2").activeSelf);
        Assert.True(Find("3").activeSelf);
    }

    [Fact]
    public void FadingBottleStartsItsAnimatorAndCanNoLongerBeHit()
    {
        throwball4.counthit = 820;
        // After 5.1 seconds bottle 1's collider is off, so Host.Touch refuses the trigger and
        // sends no message, which is why the score stays at 820.
        Play("level22", "wait 5.1", "trigger Ball 1");
        Assert.True(Find("1").GetComponent<Animator>().enabled);
        Assert.False(Find("1").GetComponent<BoxCollider>().enabled);
        Assert.True(Find("2").GetComponent<BoxCollider>().enabled);
        Assert.Equal("Score:820", Score);
    }

    [Fact]
    public void FadingLevelEndsWhenNoBottleStands()
    {
        throwball4.counthit = 820;
        // The cube's scripts hear each part first; the level ends only when all five bottles have
        // left.
        Play("level22", "part cube 1", "part cube 2", "part cube 3", "part cube 4");
        Assert.False(Find("gameover").activeSelf);
        Do("part cube 5");
        Assert.True(Find("gameover").activeSelf);
    }

    [Fact]
    public void LateFadingBottlesLoseTheirOwnColliders()
    {
        throwball4.counthit = 970;
        // Checked at 9.1 seconds: bottle 3 has started fading and bottle 5 has not.
        Play("level27", "wait 9.1");
        Assert.True(Find("3").GetComponent<Animator>().enabled);
        Assert.False(Find("3").GetComponent<BoxCollider>().enabled);
        Assert.False(Find("5").GetComponent<Animator>().enabled);
        Assert.True(Find("5").GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void ShieldDropsAtItsScoreAndSendsTheBallBackToSpawn()
    {
        throwball4.counthit = 280;
        Play("level8", "trigger Ball 1");
        Assert.False(Find("shield1").activeSelf);
        Assert.True(Find("shield2").activeSelf);
        // The ball starts on the spawn point, so it is moved away first to make the return to
        // spawn visible.
        Find("Ball").transform.position = new Vector3(2f, 4f, 9f);
        Do("collide Ball shield2");
        Assert.Equal(Find("spawn").transform.position, Find("Ball").transform.position);
        Assert.Equal(1, Lines("sound shieldbreak"));
    }

    [Fact]
    public void BombEndsTheGameThenFreezesTimeAfterAnAd()
    {
        throwball4.counthit = 100;
        // The game over comes at once, but the ad waits: it appears only after the 1.5 seconds
        // below, and then time is frozen.
        Play("level4", "trigger Ball Bomb1");
        Assert.True(Find("explosion1").activeSelf);
        Assert.True(Find("gameover").activeSelf);
        Assert.False(Find("Bomb1").activeSelf);
        Assert.False(Find("Ball").activeSelf);
        Assert.False(Find("stone(Clone)").activeSelf);
        Assert.False(Find("Ball").GetComponent<throwball4>().enabled);
        Assert.Equal(1, Lines("sound bombsound"));
        Assert.Equal(0, Lines("ad interstitial"));
        Do("wait 1.5");
        Assert.Equal(1, Lines("ad interstitial"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void BombIsHarmlessWhereTheLevelHasNoBombRule()
    {
        // The same bomb trigger in level 1 changes nothing, even after the delay that brings the
        // ad in level 4.
        Play("level1", "trigger Ball Bomb1", "wait 1.5");
        Assert.False(Find("gameover").activeSelf);
        Assert.True(Find("Bomb1").activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void WinInABombLevelTurnsTheBombsOff()
    {
        // 240 plus one bottle is 250, which wins level 7 and turns off the colliders of all three
        // bombs.
        throwball4.counthit = 240;
        Play("level7", "trigger Ball 1");
        Assert.All(new[] { "Bomb1", "Bomb2", "Bomb3" }, n => Assert.False(Find(n).GetComponent<BoxCollider>().enabled));
    }

    [Fact]
    public void PauseFreezesTimeAndResumeRestartsIt()
    {
        // The pause button is wired by its method name, pausee, and the resume button by Resumee.
        Play("level1", "click pausee");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Find("pausepanel").activeSelf);
        Assert.False(Find("pause").activeSelf);
        Assert.Equal(1, Lines("ad interstitial"));
        Do("click Resumee");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Find("pausepanel").activeSelf);
        Assert.True(Find("pause").activeSelf);
    }

    [Fact]
    public void LevelPanelButtonsReplayGoOnAndLeave()
    {
        // After the win and the panel, restart keeps level 1 and the score of 30; each later click
        // acts on the scene the previous one loaded.
        Play("level1", "trigger Ball 1", "trigger Ball 2", "trigger Ball 3", "wait 2", "click restart");
        AssertWon("level1", "Score:30");
        Assert.True(Find("star").activeSelf);
        Do("click loadtwo");
        AssertWon("level2", "Score:30");
        Assert.Equal(1f, Time.timeScale);
        Do("click main");
        Assert.Equal("mainmenu", Application.loadedLevelName);
        // Host.Open clears Player.quit first, so this assertion shows that the quit click set it.
        Play("level2", "click quit");
        Assert.True(Player.quit);
    }

    [Fact]
    public void RestartwinReplaysFromTheLevelsStartingScore()
    {
        throwball4.counthit = 30;
        // The bottle raises 30 to 40, but restartwin brings the score back to the 30 the level
        // started with.
        Play("level2", "trigger Ball 1", "wait 15", "click restartwin");
        AssertWon("level2", "Score:30");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CubeSpawnsAStoneAndBreaksWhatLeavesIt()
    {
        Play("level1");
        // The stone is already in place after the first frame, and Instantiate names the copy
        // stone(Clone).
        Assert.Equal(Find("spawn").transform.position, Find("stone(Clone)").transform.position);
        Do("part cube 1");
        Assert.False(Find("1").activeSelf);
        Assert.True(Find("img").activeSelf);
        Assert.Equal(1, Lines("sound glassbreak"));
        // 0.35 seconds is 21 frames, enough for the flash image to be hidden again.
        Do("wait 0.35");
        Assert.False(Find("img").activeSelf);
    }

    [Fact]
    public void MenuAdButtonsPrintAndStackInterstitialCopies()
    {
        // Menu ad handlers are clicked by method name, since BuildMenu wires one button to each;
        // every showadmobInt click leaves one more admobInt(Clone) in the scene.
        Play("mainmenu", "click showHzap", "click showadmobInt", "click showadmobInt");
        Assert.Equal(1, Lines("print hzzp"));
        Assert.Equal(2, Lines("print interstitial"));
        Assert.Equal(2, Player.objects.Count(o => o.name == "admobInt(Clone)"));
    }
}
