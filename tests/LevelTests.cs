/*
 * Plays each level of scene 1 to its win and to each of its losses, through the Play base. Each
 * test starts a level with Level(n), which stores the level number, opens scene 1 and closes the
 * briefing. It then drives play with aim, click and wait commands, and the waits add up as game
 * time. Along the way it checks positions, animations and component flags, and it ends with Won or
 * Lost. Both helpers read the level-up and fail panels, and Lost also reads the fail label's text.
 */
using UnityEngine;
using Xunit;

/// <summary>J16 to J30: each level of scene 1 played to its win and to each of its losses.</summary>
public class LevelTests : Play
{
    /// <summary>
    /// Waits 4 seconds first so the win panel has time to appear after the last shot. Checking that
    /// the fail panel is absent makes a level that shows both panels fail the test.
    /// </summary>
    void Won()
    {
        Do("wait 4");
        Assert.True(Shown("levelUpPanel"));
        Assert.False(Shown("levelFailPanel"));
    }

    /// <summary>
    /// Does not wait, so callers that lose through a wrong shot wait themselves first. The reason
    /// must match the _levelfailAlert label text exactly.
    /// </summary>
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
        // Brackets the kill in time: the civilian is alive at 11.5 seconds and dead by 14.5.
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
        // The SenderName pref holds the name of the object that was hit, and here it must be the
        // civilian.
        Assert.Equal("Civilian", PlayerPrefs.GetString("SenderName"));
        Lost("You Killed  An Innocent Civilian. Don' Repeat Misktake");
    }

    static void Shoot(params string[] targets)
    {
        // Aims and fires at each target in the order given, with no wait between targets.
        foreach (string target in targets) Do("aim " + target, "click ShootButton");
    }

    static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

    [Fact]
    public void J17_Level2_GangstersTalkThenRunAndShootingBothWins()
    {
        Level(2);
        // At 4.5 seconds the first gangster stands exactly at (-3, 0, 35) and is talking. One
        // second later his z is past 35, so he has started running.
        Do("wait 4.5");
        Assert.Equal(new Vector3(-3, 0, 35), At("Runner Attacker1"));
        Assert.True(Get<Animation>("Runner Attacker1").IsPlaying("Talk"));
        Do("wait 1");
        Assert.True(At("Runner Attacker1").z > 35);
        Assert.True(Get<Animation>("Runner Attacker2").IsPlaying("Run_Rifle"));
        Shoot("Runner Attacker1", "Runner Attacker2");
        Won();
    }

    [Fact]
    public void J18_Level3_RobbersRunToTheTruckAndShootingBothWins()
    {
        Level(3);
        Do("wait 2");
        Assert.True(At("Robber1").z > 30);
        Shoot("Robber1", "Robber2");
        Won();
    }

    [Fact]
    public void J19_Level4_ShootingTheGangstersCarWins()
    {
        Level(4);
        Shoot("L4Car");
        // The shot car's tag must have become "Untagged".
        Assert.Equal("Untagged", GameObject.Find("L4Car").tag);
        Won();
    }

    [Fact]
    public void J19_Level4_TheCarReachingTheDestinationLoses()
    {
        Level(4);
        // With no shot fired, 22 seconds is long enough for the car to reach its destination.
        Do("wait 22");
        Lost("Gangsters Car  Dodge You And Get Escaped");
    }

    [Fact]
    public void J19_Level4_ShootingTheCivilianCarLoses()
    {
        Level(4);
        Shoot("CivilianCar");
        // Gives the fail panel a second to appear after the wrong car is hit.
        Do("wait 1");
        Lost("Gangsters Car  Dodge You And Get Escaped");
    }

    [Fact]
    public void J20_Level5_ShootingBothTerroristsWins()
    {
        Level(5);
        Shoot("Runner Attacker1", "Runner Attacker2");
        Won();
    }

    [Fact]
    public void J20_Level5_ATerroristTouchingTheBombLoses()
    {
        Level(5);
        // The terrorist stands at (-10, 0, 40) at 17 seconds, and the level is lost by 29 seconds.
        Do("wait 17");
        Assert.Equal(new Vector3(-10, 0, 40), At("Runner Attacker1"));
        Do("wait 12");
        Lost("Terrorists Successfully  Exploded The Bomb");
    }

    [Fact]
    public void J21_Level6_ShootingThePrisonersVanWins()
    {
        Level(6);
        // Level 6 uses the object name L4Car for the prisoners' van.
        Shoot("L4Car");
        Won();
    }

    [Fact]
    public void J21_Level6_TheVanArrivingLoses()
    {
        Level(6);
        Do("wait 22");
        Lost("You Failed To Kill High Profile Prisoners");
    }

    [Fact]
    public void J21_Level6_ShootingTheWrongVanLoses()
    {
        Level(6);
        Shoot("WrongVan");
        Do("wait 1");
        Lost("You Failed To Kill High Profile Prisoners");
    }

    [Fact]
    public void J22_Level7_AgentsComeOutAtEachPassAndShootingTheLeaderWins()
    {
        Level(7);
        // The agents come out one at a time: Guard1 by 3 seconds, Guard2 between 3 and 9, and the
        // Leader between 9 and 15. By 18 seconds Guard1 is past z 53.
        Do("wait 3");
        Assert.True(Shown("Guard1"));
        Assert.False(Shown("Guard2"));
        Do("wait 6");
        Assert.True(Shown("Guard2"));
        Assert.False(Shown("Leader"));
        Do("wait 6");
        Assert.True(Shown("Leader"));
        Do("wait 3");
        Assert.True(At("Guard1").z > 53);
        Shoot("Leader");
        Won();
    }

    [Fact]
    public void J22_Level7_AgentsReachingTheSafeHouseLose()
    {
        Level(7);
        Do("wait 30");
        Lost("You Failed To Kill Leader Of  Gangsters");
    }

    [Fact]
    public void J23_Level8_GunmanKillsTheCivilianThenFiresAtThePlayer()
    {
        Level(8);
        // The male civilian is dead by 12.5 seconds. By 13.5 seconds the female civilian is past z
        // 40 and the gunman's FireCall flag is set.
        Do("wait 12.5");
        Assert.True(Get<SWS.CivilianHealthL8>("MaleCivilian").dead);
        Do("wait 1");
        Assert.True(At("FemaleCivilian01").z > 40);
        Assert.True(Get<SWS.CivilianAttackerL8>("Gunman").FireCall);
        Shoot("Gunman");
        Won();
    }

    [Fact]
    public void J24_Level9_GunmenRunToTheirPointsFireAndShootingBothWins()
    {
        Level(9);
        Do("wait 6");
        // This is an exact float comparison, so Gunman1 must stand at z 40 exactly after 6
        // seconds.
        Assert.Equal(40, At("Gunman1").z);
        Assert.True(Get<SWS.CivilianAttackerL9>("Gunman2").FireCall);
        Shoot("Gunman1", "Gunman2");
        Won();
    }

    [Fact]
    public void J25_Level10_RoofGangstersPatrolUntilFiredAtThenFireBack()
    {
        Level(10);
        Do("wait 1");
        // RoofGangster2 patrols past x 8 within the first second.
        Assert.True(At("RoofGangster2").x > 8);
        Shoot("RoofGangster1");
        // After RoofGangster1 is hit, RoofGangster2 keeps the same position for a further second
        // and its shoot flag is set.
        Vector3 stopped = At("RoofGangster2");
        Do("wait 1");
        Assert.Equal(stopped, At("RoofGangster2"));
        Assert.True(Get<SWS.SniperRoofAi>("RoofGangster2").shoot);
        Shoot("RoofGangster2");
        Won();
    }

    [Fact]
    public void J26_Level11_ShootingTheTerroristWins()
    {
        Level(11);
        Shoot("Terrorist");
        Won();
    }

    [Fact]
    public void J26_Level11_TheVanReachingItsLastPointStopsTheBusAndLoses()
    {
        Level(11);
        Do("wait 27");
        // The bus position at 27 seconds must equal its position at 28 seconds, which shows the
        // bus has stopped.
        Vector3 bus = At("SchoolBus");
        Do("wait 1");
        Assert.Equal(bus, At("SchoolBus"));
        Lost("School Bus Is In Terrorists Control You Failed");
    }

    [Fact]
    public void J27_Level12_AFirstShotThatKillsTheKidnapperWins()
    {
        Level(12);
        Shoot("Kidnapper");
        Won();
    }

    [Fact]
    public void J27_Level12_AMissLetsTheKidnapperKillTheHostages()
    {
        Level(12);
        // Turns the player to a yaw of 90 degrees before firing, so the shot misses the kidnapper.
        GameObject.Find("Player").transform.eulerAngles = new Vector3(0, 90, 0);
        Do("click ShootButton", "wait 1.5");
        // Hostage1 is still alive 1.5 seconds after the miss, and Hostage2 is dead a second later.
        Assert.False(Get<SWS.CivilianHealth>("Hostage1").dead);
        Do("wait 1");
        Assert.True(Get<SWS.CivilianHealth>("Hostage2").dead);
        Do("wait 2");
        Lost("Terrorist Killed The Hostages Don't Let Them To Repeat It");
    }

    [Fact]
    public void J28_Level13_ShootingTheTerroristWins()
    {
        Level(13);
        Shoot("Terrorist1");
        Won();
    }

    [Fact]
    public void J28_Level13_ShootingACivilianLoses()
    {
        Level(13);
        Shoot("Civilian2");
        Do("wait 1");
        Lost("Terrorist Escaped You Failed To Shoot Them");
    }

    [Fact]
    public void J28_Level13_TheTerroristReachingHisLastPointLoses()
    {
        Level(13);
        Do("wait 31");
        Lost("Terrorist Escaped You Failed To Shoot Them");
    }

    [Fact]
    public void J29_Level14_ShootingBothRobbersWins()
    {
        Level(14);
        Shoot("Robber1", "Robber2");
        Won();
    }

    [Fact]
    public void J29_Level14_ARobberReachingTheHeliMakesItFlyOffAndLoses()
    {
        Level(14);
        // By 21 seconds Robber1 is no longer found and the heli is above y 0.
        Do("wait 21");
        Assert.False(Shown("Robber1"));
        Assert.True(At("Heli").y > 0);
        Lost("Mission Failed The Robbers Escaped After Robbery");
    }

    [Fact]
    public void J30_Level15_ShootingTheHeliShooterWins()
    {
        Level(15);
        Do("wait 3.5");
        // At 3.5 seconds the heli door's DoorOpen flag is set and the player's health has dropped
        // to 95.
        Assert.True(GameObject.Find("HeliDoor").GetComponent<Animator>().GetBool("DoorOpen"));
        Assert.Equal(95, Get<PlayerHealth>("Player").Health);
        Shoot("HeliShooter");
        Won();
    }

    [Fact]
    public void J30_Level15_ThePlayersHealthRunningOutLoses()
    {
        Level(15);
        // With no shot fired for 60 seconds, the player's health runs out.
        Do("wait 60");
        Assert.True(Get<PlayerHealth>("Player").Dead);
        Lost("Oh No,You Died.");
    }
}
