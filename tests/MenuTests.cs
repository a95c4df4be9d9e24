/*
 * Drives the loading screen and the main menu from the state that Host.Start leaves in the Play
 * constructor. Ad and store calls are checked through console lines captured in Out, and native ad
 * requests through Externs.Requests. Settings are checked through PlayerPrefs, and the exit prompt
 * through Time.timeScale. Open(2) reloads the menu scene so that it reads the stored prefs again.
 */
using GoogleMobileAds.iOS;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>J01 to J07: the loading screen and the main menu.</summary>
public class MenuTests : Play
{
    [Fact]
    public void J01_Start_AsksForBannerAndInterstitialThenOpensTheMenu()
    {
        // No command runs here, so every check sees only what start-up produced.
        Assert.Contains("AdMob banner shown", Out.ToString());
        Assert.Contains("AdMob interstitial shown", Out.ToString());
        // Every native ad request built during start-up must carry the same agent string.
        Assert.All(Externs.Requests.Values, r => Assert.Equal("unity-3.0.5", r.Agent));
        Assert.True(Shown("MainMenuePanel"));
        Assert.True(Shown("AdController"));
        Assert.False(Shown("Loading"));
    }

    [Fact]
    public void J02_Play_ShowsTheLevelSelectionWithAds()
    {
        // Clears the captured output so that the ad lines can only come from the Play click.
        Out.GetStringBuilder().Clear();
        Do("click PlayButton");

        Assert.False(Shown("MainMenuePanel"));
        Assert.True(Shown("LevelSelectionPanel"));
        Assert.Contains("AdMob banner shown", Out.ToString());
        Assert.Contains("AdMob interstitial shown", Out.ToString());
    }

    [Fact]
    public void J03_Music_TogglesAndIsRememberedByTheMenu()
    {
        Assert.True(Get<AudioSource>("UIRoot").isPlaying);
        Do("click MusicOnButton");
        // A Music pref of 1 means muted: MusicOnButton sets it to 1 and stops the UIRoot audio,
        // and MusicOffButton sets it back to 0 and resumes it.
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.False(Get<AudioSource>("UIRoot").isPlaying);
        Assert.True(Shown("MusicOffButton"));
        Assert.False(Shown("MusicOnButton"));

        // Reloading the menu must show the off button again from the stored pref alone.
        Open(2);
        Assert.True(Shown("MusicOffButton"));
        Assert.False(Shown("MusicOnButton"));
        Do("click MusicOffButton");
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Assert.True(Get<AudioSource>("UIRoot").isPlaying);
        Assert.True(Shown("MusicOnButton"));
    }

    [Fact]
    public void J04_MoreGames_OpensTheStore()
    {
        Do("click MoreGamesButton");
        Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=Sample+Games+Studio", Out.ToString());
    }

    [Fact]
    public void J05_ExitPrompt_FreezesAndShowsExitWindow_NoResumes_YesQuits()
    {
        Do("click ExitButton");
        // Opening the exit prompt freezes time at a timeScale of 0, and No restores it to 1.
        // Escape opens the same prompt.
        Assert.Equal(0, Time.timeScale);
        Assert.False(Shown("ButtonPanel"));
        Assert.True(Shown("ExitWindow"));

        Do("click NoButton");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("ButtonPanel"));
        Assert.False(Shown("ExitWindow"));

        Do("key Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("ExitWindow"));
        Do("click YesButton");
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void J05_EscapeOnTheLevelSelection_LeavesTimeRunning_SoTheMenuStillPrompts()
    {
        // On the level selection Escape leaves timeScale at 1 and shows no prompt. After returning
        // home, the same key prompts again.
        Do("click PlayButton", "key Escape");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("ExitWindow"));

        Do("click BackHomeButton", "key Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("ExitWindow"));
    }

    [Fact]
    public void J06_VideoAd_ButtonFollowsReadinessAndShowsTheVideo()
    {
        Advertisement.Ready = false;
        // One engine step lets the video button pick up the new readiness.
        Engine.Step();
        Assert.True(Shown("NoVedioReadyButton"));
        Assert.False(Shown("VedioReadyButton"));

        Advertisement.Ready = true;
        Engine.Step();
        Do("click VedioReadyButton");
        Assert.False(Shown("NoVedioReadyButton"));
        Assert.Contains("Ad: Unity video shown", Out.ToString());
    }

    [Fact]
    public void J07_LevelSelection_FollowsUnlocksSwitchesPagesAndLoadsTheLevel()
    {
        // LeveltoUnlock 3 unlocks levels 1 to 3, so L3 is open and L4 shows its lock. Open(2)
        // makes the selection read the new value.
        PlayerPrefs.SetInt("LeveltoUnlock", 3);
        Open(2);
        Do("click PlayButton");
        Assert.True(Shown("L3Button"));
        Assert.False(Shown("Lock3"));
        Assert.False(Shown("L4Button"));
        Assert.True(Shown("Lock4"));

        // The second page starts at level 11, so Lock11 appears there and L3 does not.
        Do("click NextLevelPanbel_1");
        Assert.True(Shown("Lock11"));
        Assert.False(Shown("L3Button"));
        Do("click PrevoiusePanel_0", "click BackHomeButton");
        Assert.True(Shown("MainMenuePanel"));
        Assert.False(Shown("LevelSelectionPanel"));

        Do("click PlayButton", "click L3Button");
        Assert.Equal(3, PlayerPrefs.GetInt("LevelNumber"));
        // Choosing level 3 stores 3 as both the level number and the target points.
        Assert.Equal(3, PlayerPrefs.GetInt("Targetpoints"));
        Assert.True(Shown("GameController"));
        Assert.True(Shown("Level3"));
        Assert.Contains("Ad: Unity video shown", Out.ToString());
    }

    [Fact]
    public void LevelSelection_ShowsUnlockedLevelsUpToFifteen()
    {
        PlayerPrefs.SetInt("LeveltoUnlock", 12);
        Open(2);
        Do("click PlayButton");
        Assert.True(Shown("L10Button"));
        Assert.False(Shown("Lock10"));
        Do("click NextLevelPanbel_1");
        Assert.True(Shown("L12Button"));
        Assert.False(Shown("L13Button"));
        Assert.True(Shown("Lock13"));

        PlayerPrefs.SetInt("LeveltoUnlock", 16);
        Open(2);
        Do("click PlayButton");
        // With LeveltoUnlock 16 every level from 2 to 15 must be open. The loop turns to the
        // second page just before level 11.
        for (int i = 2; i <= 15; i++)
        {
            if (i == 11) Do("click NextLevelPanbel_1");
            Assert.True(Shown("L" + i + "Button"));
            Assert.False(Shown("Lock" + i));
        }
    }
}
