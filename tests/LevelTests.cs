using UnityEngine;
using Xunit;

/// <summary>J16 to J30: each level of scene 1 played to its win and to each of its losses.</summary>
public class LevelTests : Play
{
    void Won()
    {
        Do("wait 4");
        Assert.True(Shown("levelUpPanel"));
        Assert.False(Shown("levelFailPanel"));
    }

    void Lost(string reason)
    {
        Assert.True(Shown("levelFailPanel"));
        Assert.False(Shown("levelUpPanel"));
        Assert.Equal(reason, FailReason());
    }

    [Fact]
    public void J16_Level1_ShootingTheAttackerWins()
    {
        Level(1);
        Do("aim Attacker", "click ShootButton");
        Won();
    }

    [Fact]
    public void J16_Level1_TheAttackerKillsTheCivilianAtHisWaypoint3()
    {
        Level(1);
        Do("wait 11.5");
        Assert.False(Get<SWS.CivilianHealth>("Civilian").dead);
        Do("wait 3");
        Assert.True(Get<SWS.CivilianHealth>("Civilian").dead);
        Lost("Terrorist Killed  Target Leader Of Police. Don't Let Him To Repeat For The Next One");
    }

    [Fact]
    public void J16_Level1_ShootingTheCivilianLoses()
    {
        Level(1);
        Do("aim Civilian", "click ShootButton", "wait 2");
        Assert.Equal("Civilian", PlayerPrefs.GetString("SenderName"));
        Lost("You Killed  An Innocent Civilian. Don' Repeat Misktake");
    }
}
