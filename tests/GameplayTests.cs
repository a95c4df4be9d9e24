/*
 * Checks the gameplay scene through its buttons, slider, keys and timed panels. Each test sets
 * PlayerPrefs first, opens scene 1 with helpers inherited from Play, drives it with scripted
 * steps, and then reads Time.timeScale, which objects are shown, component fields and PlayerPrefs.
 * Frozen time, timeScale 0, is the thread that runs through them. The briefing, pause, level-up,
 * fail and exit panels each set it. Several tests check that shooting, failing or Escape has no
 * effect while time is frozen.
 */
using UnityEngine;
using Xunit;

/// <summary>J08 to J15: the gameplay scene's controls and panels, and the rules they rest on.</summary>
public class GameplayTests : Play
{
    [Fact]
    public void J08_Briefing_StartsFrozenWithTheMissionUntilOk()
    {
        // Level 7 is chosen so the mission text can be matched against its expected opening.
        PlayerPrefs.SetInt("LevelNumber", 7);
        Open(1);
        // Until OK is clicked, the scene stays frozen and the gameplay audio has not started.
        Assert.Equal(0, Time.timeScale);
        Assert.StartsWith("Keep On eye On The  Rolls Royce", Get<UILabel>("MissionLabel").text);
        Assert.False(Get<AudioSource>("GameController").isPlaying);

        Do("click OkButton");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("MissionPanel"));
        Assert.True(Shown("As_ActionCamera"));
        Assert.True(Get<AudioSource>("GameController").isPlaying);
    }

    [Fact]
    public void J09_LevelPlacement_ActivatesOnlyThatLevel()
    {
        PlayerPrefs.SetInt("LevelNumber", 12);
        // A load asked for with LoadLevel runs at the end of a step, so this first Step only
        // builds the scene. Start runs in the second Step. Moving PlayerPos12 between the two
        // shows the player is placed from that marker's position at that time.
        Application.LoadLevel(1);
        Engine.Step();
        GameObject.Find("PlayerPos12").transform.position = new Vector3(3, 4, 5);
        Engine.Step();

        Assert.Equal(new Vector3(3, 4, 5), GameObject.Find("Player").transform.position);
        Assert.True(Shown("Level12"));
        // Each of Level1 to Level15 is checked, so level 12 is the only one shown.
        for (int i = 1; i <= 15; i++)
            Assert.Equal(i == 12, Shown("Level" + i));
    }

    [Fact]
    public void J10_Shoot_KillsTheFirstObjectOnTheLineOnlyWhileTimeRuns()
    {
        PlayerPrefs.SetInt("LevelNumber", 1);
        Open(1);
        // While the briefing keeps time frozen, a shot has no effect: the target stays and Fire
        // stays false.
        Do("aim Attacker", "click ShootButton");
        Assert.True(Shown("Attacker"));
        Assert.False(Get<GameplayUIController>("GameController").Fire);

        // Once OK restores time, the same shot removes the target and sets Fire.
        Do("click OkButton", "click ShootButton");
        Assert.False(Shown("Attacker"));
        Assert.True(Get<GameplayUIController>("GameController").Fire);
    }

    [Fact]
    public void J11_Zoom_ShowsTheSliderWhoseValuePicksTheZoom()
    {
        Level(1);
        // A slider value of 0.35 is the one these tests pair with zoom index 3. Any field of view
        // below the default 60 counts as zoomed.
        Do("click ZoomButton", "drag ZoomSlider 0.35");

        Assert.Equal(3, Get<Gun>("Player").IndexZoom);
        Assert.True(Get<Camera>("Player").fieldOfView < 60);
    }

    [Fact]
    public void Zoom_IndexIsCappedAtSixAndTheSliderResetsOutOfZoom()
    {
        Level(1);
        Do("click ZoomButton", "drag ZoomSlider 0.35");
        float narrow = Get<Camera>("Player").fieldOfView;
        // At 0.8 the index stops at 6 and the view narrows further than at index 3.
        Do("drag ZoomSlider 0.8");
        Assert.Equal(6, Get<Gun>("Player").IndexZoom);
        Assert.True(Get<Camera>("Player").fieldOfView < narrow);

        // Clicking Zoom again leaves zoom. The slider is hidden, its value returns to 0 and the
        // view goes back to 60 degrees.
        Do("click ZoomButton");
        Assert.False(Shown("ZoomSlider"));
        Assert.Equal(0, Get<GameplayUIController>("GameController").ScrollValue.value);
        Assert.Equal(60, Get<Camera>("Player").fieldOfView);
    }

    [Fact]
    public void J12_Pause_FreezesResumesReplaysAndGoesHome()
    {
        Level(1);
        Do("click PauseButton");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("PausePanel"));
        Assert.False(Shown("ShootButton"));

        Do("click Resume_pause");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("PausePanel"));
        Assert.True(Shown("ShootButton"));

        // Replay from pause brings back the target that was just shot and reopens the briefing, so
        // the level starts over.
        Do("aim Attacker", "click ShootButton", "click PauseButton", "click replay_pause");
        Assert.True(Shown("Attacker"));
        Assert.True(Shown("MissionPanel"));

        Do("click OkButton", "click PauseButton", "click Home_pause");
        Assert.True(Shown("MainMenuePanel"));
        // Home from pause is expected to show an ad, whose line is searched for in Out's text.
        Assert.Contains("Ad: Unity video shown", Out.ToString());
    }

    [Fact]
    public void J13_LevelUp_ShowsThePanelAndNextLoadsTheNextLevel()
    {
        Level(1);
        // The level-up panel is due between 2.5 s and 3.5 s after the kill. It is absent after 2.5
        // s of waiting and present one second later.
        Do("aim Attacker", "click ShootButton", "wait 2.5");
        Assert.False(Shown("levelUpPanel"));
        Do("wait 1");
        Assert.True(Shown("levelUpPanel"));
        Assert.Equal(0, Time.timeScale);

        Do("click Next_LevelUP");
        // Next raises LevelNumber from 1 to 2 and opens level 2 at its briefing.
        Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
        Assert.True(Shown("Level2"));
        Assert.True(Shown("MissionPanel"));
    }

    [Fact]
    public void LeveltoUnlock_SetTo1ByTheFirstStartOnlyAndRaisedWhileNotPastTheLevelWon()
    {
        Level(1);
        // The first start stores LeveltoUnlock as 1, and winning level 1 then pressing Next raises
        // it to 2.
        Assert.Equal(1, PlayerPrefs.GetInt("LeveltoUnlock"));
        Do("aim Attacker", "click ShootButton", "wait 4", "click Next_LevelUP");
        Assert.Equal(2, PlayerPrefs.GetInt("LeveltoUnlock"));

        // A stored 5 is already past level 1, so winning level 1 and going home leaves it at 5.
        PlayerPrefs.SetInt("LeveltoUnlock", 5);
        Level(1);
        Do("aim Attacker", "click ShootButton", "wait 4", "click Home_LevelUP");
        Assert.Equal(5, PlayerPrefs.GetInt("LeveltoUnlock"));
        Assert.True(Shown("MainMenuePanel"));

        Level(1);
        Do("aim Attacker", "click ShootButton", "wait 4", "click Replay_LevelUP");
        Assert.True(Shown("Attacker"));
    }

    [Fact]
    public void J14_LevelFail_ShowsTheReasonRetriesAndGoesHome()
    {
        Level(2);
        GameObject.Find("GameController").SendMessage("LevelFail");
        // Run(0.4f) is 20 frames of 0.02 s and the next Run(0.2f) is 10 more. The fail panel
        // therefore appears after frame 20 and by frame 30.
        Engine.Run(0.4f);
        Assert.False(Shown("levelFailPanel"));
        Engine.Run(0.2f);
        Assert.True(Shown("levelFailPanel"));
        Assert.Equal(0, Time.timeScale);
        // Level 2 is the level whose failure reason these tests expect.
        Assert.Equal("Gangster Escaped and Explode The Bomb", FailReason());

        Do("click Retry_LevelFail");
        Assert.True(Shown("MissionPanel"));
        Do("click OkButton");
        // A second failure after a retry also shows the panel within 1 s, and Home from that panel
        // returns to the menu.
        GameObject.Find("GameController").SendMessage("LevelFail");
        Do("wait 1", "click Home_LevelFail");
        Assert.True(Shown("MainMenuePanel"));
    }

    [Fact]
    public void LevelFail_UnderFrozenTimeShowsNothing()
    {
        Level(1);
        Do("click PauseButton");
        // LevelFail is sent while paused. It shows nothing even after resuming and waiting 1 s,
        // longer than the 0.6 s it takes when time runs.
        GameObject.Find("GameController").SendMessage("LevelFail");
        Do("click Resume_pause", "wait 1");
        Assert.False(Shown("levelFailPanel"));
    }

    [Fact]
    public void J15_ExitInPlay_FreezesAndShowsExitWindowUntilNo()
    {
        Level(1);
        // Escape during play freezes time and hides both the gameplay panel and the action camera.
        Do("key Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("ExitWindow"));
        Assert.False(Shown("GameplayPanel"));
        Assert.False(Shown("As_ActionCamera"));

        // No undoes all of that: time runs again and the gameplay panel returns.
        Do("click NoButton");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("GameplayPanel"));
        Assert.False(Shown("ExitWindow"));
    }

    [Fact]
    public void Escape_IsIgnoredWhileTimeIsFrozen()
    {
        PlayerPrefs.SetInt("LevelNumber", 1);
        Open(1);
        // Escape while the briefing keeps time frozen opens no exit window and leaves the briefing
        // up.
        Do("key Escape");
        Assert.False(Shown("ExitWindow"));
        Assert.True(Shown("MissionPanel"));
    }
}
