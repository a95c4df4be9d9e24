// The scenes of the game, built in code as Unity would load them from its scene files (see
// shared/scenes.md): 0 loading, 1 gameplay with its 15 levels, 2 main menu.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SWS;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Maps each object name to the object of the scene being built. Every scene builder starts a
    /// new map, so Wire only sees its own scene, and a repeated name keeps the object made last.
    /// </summary>
    static Dictionary<string, GameObject> named;
    /// <summary>
    /// These are shared between Gameplay and the Level methods. level is the parent that Thing and
    /// Status put new objects under.
    /// </summary>
    static GameObject level, bullet, fire, player, controller;

    public static void Register()
    {
        Engine.RegisterScene(0, Loading);
        Engine.RegisterScene(1, Gameplay);
        Engine.RegisterScene(2, Menu);
    }

    static void Loading()
    {
        named = new Dictionary<string, GameObject>();
        // The ad object is made first so that its reference can be handed to the loading script.
        GameObject ads = Make("AdController");
        Add<AdsScript>(ads);
        Add<loadinScene>(Make("Loading"), l => l.OurAddController = ads);
    }

    static void Menu()
    {
        named = new Dictionary<string, GameObject>();
        GameObject root = Make("UIRoot");
        Add<AudioSource>(root);
        GameObject main = Make("MainMenuePanel");
        Many(Make("ButtonPanel", main), "PlayButton", "MoreGamesButton", "MusicOnButton", "MusicOffButton", "ExitButton", "VedioReadyButton", "NoVedioReadyButton");
        // The window starts inactive, so its buttons are active themselves but hidden until it is
        // shown.
        Many(Make("ExitWindow", null, false), "YesButton", "NoButton");
        GameObject select = Make("LevelSelectionPanel", null, false);
        GameObject[] pages = { Make("LevelPanel_1", select), Make("LevelPanel_2", select, false) };
        for (int i = 1; i <= 15; i++)
        {
            // (i - 1) / 10 puts levels 1 to 10 on the first page and 11 to 15 on the second; for
            // example, i = 11 gives 10 / 10 = 1. Only L1Button starts active, and each later level
            // gets a Lock object.
            Make("L" + i + "Button", pages[(i - 1) / 10], i == 1);
            if (i > 1) Make("Lock" + i, pages[(i - 1) / 10]);
        }
        Make("NextLevelPanbel_1", pages[0]);
        Make("PrevoiusePanel_0", pages[1]);
        Many(select, "BackHomeButton", "CommingSoon");
        Make("Loading_panel", null, false);
        // The Wire calls come after every Make, since Wire only finds names already in named.
        Wire(Add<MainManueController>(root));
        // The field is called ExitPanel, which is no object's name, so Wire can't fill it and it
        // is set here.
        Wire(Add<ExitMain>(root, e => e.ExitPanel = named["ExitWindow"]));
        Wire(Add<levelSlectUI>(root, l => { l.LevelSelecPanel = select; l.MainManuePanel = main; }));
    }

    static void Gameplay()
    {
        named = new Dictionary<string, GameObject>();
        controller = Make("GameController");
        // RobberCarAi14 finds this object by this tag to send LevelFail.
        controller.tag = "GameController";
        Add<AudioSource>(controller);
        GameObject panel = Make("GameplayPanel");
        Many(panel, "ShootButton", "ZoomButton", "PauseButton");
        // The slider starts hidden and is kept for ScrollValue.
        UISlider slider = Add<UISlider>(Make("ZoomSlider", panel, false));
        Many(Make("MissionPanel", null, false), "MissionLabel", "OkButton");
        Many(Make("PausePanel", null, false), "Home_pause", "Resume_pause", "replay_pause");
        Many(Make("levelUpPanel", null, false), "Home_LevelUP", "Next_LevelUP", "Replay_LevelUP");
        Many(Make("levelFailPanel", null, false), "_levelfailAlert", "Home_LevelFail", "Retry_LevelFail");
        Add<UILabel>(named["MissionLabel"]);
        Add<UILabel>(named["_levelfailAlert"]);
        Make("LoadingPanel", null, false);
        Make("As_ActionCamera", null, false);
        Many(Make("ExitWindow", null, false), "YesButton", "NoButton");

        player = Make("Player");
        // Camera.main is the camera tagged MainCamera, so this tag makes Gun.Update change this
        // camera's field of view.
        player.tag = "MainCamera";
        Add<Camera>(player);
        Add<PlayerHealth>(player);
        Gun gun = Add<Gun>(player);
        Add<GunHanddle>(player);
        Add<FPSController>(player);
        GameObject manager = Make("GameManager");
        // PlayerPos and Level objects share an index: PlayerPos1 and Level1 are both at index 0.
        // Every Level starts inactive.
        Transform[] places = Enumerable.Range(1, 15).Select(i => Make("PlayerPos" + i).transform).ToArray();
        GameObject[] levels = Enumerable.Range(1, 15).Select(i => Make("Level" + i, null, false)).ToArray();
        Wire(Add<playerPositionHoldar>(manager, h => { h.PlayerPositions = places; h.LevelScontent = levels; }));
        Wire(Add<GameplayUIController>(controller, ui => { ui.ScrollValue = slider; ui.PlayerObj = player; ui.Guns = new[] { gun }; }));
        Wire(Add<ExitMain>(controller, e => { e.ExitPanel = named["ExitWindow"]; e.ButtonPanel = panel; }));

        // With level null, the bullet and fire are made at the root, outside every level, and all
        // levels share them. Both start inactive.
        level = null;
        // The bullet's collider is a trigger, which Projectile handles in OnTriggerEnter.
        bullet = Thing("Bullet", V(0, 0, 0), 0.2f, false);
        bullet.GetComponent<Collider>().isTrigger = true;
        // A radius of 0 gives the fire no collider.
        fire = Thing("Fire", V(0, 0, 0), 0, false);
        Action[] contents = { Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, Level10, Level11, Level12, Level13, Level14, Level15 };
        for (int i = 0; i < 15; i++)
        {
            // Each Level method reads this static as the parent, so Level1's content goes under
            // "Level1" and so on.
            level = levels[i];
            contents[i]();
        }
    }

    static void Level1()
    {
        GameObject civilian = Person("Civilian", V(0, 0, 40), false);
        // With loop on and two waypoints, index 1 wraps back to 0, so the civilian paces between z
        // 40 at x 0 and x 4.
        Walk<splineMove>(civilian, 1, true, V(4, 0, 40));
        Add<CivilianHealth>(civilian, h => h.UIController = controller);
        Add<civilianWalk>(civilian);
        GameObject attacker = Person("Attacker", V(30, 0, 40), true);
        Walk<splineMove>(attacker, 1, false, V(26, 0, 40), V(22, 0, 40), V(18, 0, 40));
        // Shooter fills fields through reflection, so it needs the component that Add returns.
        Shooter(Add<CivilianAttacker>(attacker, a => a.Target = civilian));
    }

    static void Level2()
    {
        foreach (float x in new[] { -3f, 3f })
        {
            GameObject runner = Person("Runner Attacker" + (x < 0 ? 1 : 2), V(x, 0, 35), true);
            Walk<splineMove>(runner, 3, false, V(x, 0, 80));
            Add<RunnerAttacker1>(runner);
        }
        // This makes "Status2" under Level2.
        Status<L9GameOverStatus1>(2);
    }

    static void Level3()
    {
        foreach (float x in new[] { -5f, 5f })
        {
            GameObject robber = Person("Robber" + (x < 0 ? 1 : 2), V(x, 0, 30), true);
            Walk<splineMove>(robber, 1.5f, false, V(0, 0, 60));
            Add<RunningRobber1>(robber);
        }
        // The truck has no collider and stands just past the robbers' end point at z 60.
        Thing("Truck", V(0, 0, 62), 0);
        Status<L9GameOverStatus1>(3);
    }

    static void Level4()
    {
        GameObject destination = Thing("Destination", V(0, 0, 80), 3);
        Add<L4Status>(destination);
        // Car returns the script, so Target can be set on it directly. The two cars differ in tag,
        // end point and death message.
        Car<l4CARAi>("L4Car", "EnemyCar", V(-40, 0, 60), V(0, 0, 80), "Dead").Target = destination;
        Car<l4CARAi>("CivilianCar", "CivilianCar", V(40, 0, 60), V(10, 0, 110), "Dead").Target = destination;
    }

    static void Level5()
    {
        Add<L5GameStatus>(Thing("Bomb", V(0, 0, 60), 2));
        foreach (float x in new[] { -10f, 10f })
        {
            GameObject runner = Person("Runner Attacker" + (x < 0 ? 1 : 2), V(x, 0, 40), true);
            Walk<splineMove>(runner, 2, false, V(0, 0, 60));
            Add<L5RunnerAttacker>(runner);
        }
    }

    static void Level6()
    {
        GameObject destination = Thing("Destination", V(0, 0, 90), 3);
        Add<L4Status>(destination);
        Car<l4CARAi>("L4Car", "EnemyCar", V(-40, 0, 70), V(0, 0, 90), "Dead").Target = destination;
        // WrongVan gets no tag and the death message "WrongDead", not "Dead".
        Car<WrongVan>("WrongVan", "Untagged", V(40, 0, 70), V(10, 0, 120), "WrongDead").Target = destination;
    }

    static void Level7()
    {
        GameObject gate = Thing("Gate", V(0, 0, 50), 2);
        gate.GetComponent<Collider>().isTrigger = true;
        GameObject car = Thing("RollsRoyce", V(-15, 0, 50));
        // minimalMove derives from splineMove, so Walk accepts it. Without a loop, the car crosses
        // three times and stops at x 15.
        Walk<minimalMove>(car, 5, false, V(15, 0, 50), V(-15, 0, 50), V(15, 0, 50));
        GameObject safeHouse = Thing("SafeHouse", V(0, 0, 90), 2);
        Add<L7GameOverStatus>(safeHouse);
        var agents = new List<GameObject>();
        foreach (float x in new[] { -3f, 3f })
        {
            // The guards and the leader start inactive.
            GameObject guard = Person("Guard" + (x < 0 ? 1 : 2), V(x, 0, 53), false, false);
            Walk<splineMove>(guard, 3, false, V(0, 0, 90));
            Add<CivilianHealthL7>(guard);
            Add<civilianWalkL7>(guard);
            agents.Add(guard);
        }
        GameObject leader = Person("Leader", V(0, 0, 53), true, false);
        Walk<splineMove>(leader, 3, false, V(0, 0, 90));
        Add<L7RunnerAttacker1>(leader);
        agents.Add(leader);
        // Agents holds the two guards first, then the leader.
        Add<Level7GameStatus>(gate, s => { s.Agents = agents.ToArray(); s._TargetStutus = safeHouse; });
    }

    static void Level8()
    {
        GameObject man = Person("MaleCivilian", V(5, 0, 40), false);
        Add<CivilianHealthL8>(man);
        GameObject woman = Person("FemaleCivilian01", V(-5, 0, 40), false);
        Walk<splineMove>(woman, 2, false, V(-5, 0, 70));
        Add<CivilianHealthL8>(woman);
        // The woman's waypoints are her start and (-5, 0, 70), so point 1 is her last.
        Add<civilianWalkL8>(woman, w => w.LastPoint = 1);
        GameObject gunman = Person("Gunman", V(20, 0, 40), true);
        Walk<splineMove>(gunman, 1, false, V(14, 0, 40), V(8, 0, 40));
        Shooter(Add<CivilianAttackerL8>(gunman, a =>
        {
            a.Target = man;
            a.Femail_target = woman;
            a.PlayerTarget = player;
            a.CivilinShootPoint = 2;
            a.PlayerShoot_point = 2;
            a.shootInterval = 2;
        }));
        Status<L8GameOverStatus>(8);
    }

    static void Level9()
    {
        foreach (float x in new[] { -6f, 6f })
        {
            GameObject gunman = Person("Gunman" + (x < 0 ? 1 : 2), V(x, 0, 50), true);
            Walk<splineMove>(gunman, 2, false, V(x, 0, 45), V(x, 0, 40));
            // Point 1 is (x, 0, 45), the first stop after the gunman's start.
            Shooter(Add<CivilianAttackerL9>(gunman, a => { a.PlayerTarget = player; a.hidePoint = 1; a.PlayerShoot_point = 2; a.shootInterval = 2; }));
        }
        Status<L9GameOverStatus>(9);
    }

    static void Level10()
    {
        foreach (float x in new[] { -8f, 8f })
        {
            // A y of 10 puts the gangsters on a roof, walking and firing from there.
            GameObject gangster = Person("RoofGangster" + (x < 0 ? 1 : 2), V(x, 10, 60), true);
            Walk<splineMove>(gangster, 1.5f, true, V(x + 4, 10, 60));
            Shooter(Add<SniperRoofAi>(gangster, s => s.Player = player));
        }
        Status<L9GameOverStatus1>(10);
    }

    static void Level11()
    {
        GameObject bus = Thing("SchoolBus", V(-10, 0, 40));
        Walk<splineMove>(bus, 1, false, V(-10, 0, 100));
        GameObject van = Thing("TerroristVan", V(10, 0, 40));
        // The 13 points run from z 44 (i = 1) to z 92 (i = 13) in steps of 4. The van moves at
        // twice the bus's speed.
        Walk<splineMove>(van, 2, false, Enumerable.Range(1, 13).Select(i => V(10, 0, 40 + 4 * i)).ToArray());
        Add<TerroristVehicle>(van, t => t.CivilianBus = bus);
        Add<CivilianAttackerL11>(Person("Terrorist", V(8, 0, 45), true), a => a.PlayerTarget = player);
        // Status first sets Player to the player object, and this line then replaces it with the
        // van.
        Status<L11GameOverStatus>(11).Player = van;
    }

    static void Level12()
    {
        foreach (float x in new[] { -4.5f, 4.5f })
            Add<CivilianHealth>(Person("Hostage" + (x < 0 ? 1 : 2), V(x, 0, 50), false), h => h.UIController = controller);
        GameObject kidnapper = Person("Kidnapper", V(0, 0, 54), true);
        // With loop on, the kidnapper walks from (0, 0, 54) to -3, then +3, and wraps back to the
        // start.
        Walk<splineMove>(kidnapper, 1, true, V(-3, 0, 54), V(3, 0, 54));
        Add<CivilianAttackerL12>(kidnapper, a => a.AttackInterval = 2);
        Status<L12GameOverStatus>(12);
    }

    static void Level13()
    {
        foreach (float x in new[] { -6f, 6f })
        {
            GameObject civilian = Person("Civilian" + (x < 0 ? 1 : 2), V(x, 0, 40), false);
            Walk<splineMove>(civilian, 1, true, V(x + 2, 0, 40));
            Add<CivilianHealth13>(civilian, h => h.UIController = controller);
            Add<civilianWalk13>(civilian);
        }
        GameObject terrorist = Person("Terrorist1", V(0, 0, 40), true);
        Walk<splineMove>(terrorist, 1, false, V(0, 0, 50), V(0, 0, 70));
        // Point 2 is (0, 0, 70), the last of its three waypoints.
        Add<RunnerAttacker13>(terrorist, r => r.LastPoint = 2);
    }

    static void Level14()
    {
        GameObject heli = Thing("Heli", V(0, 0, 70));
        // RobberCarAi14 pauses this mover in Start and resumes it once a robber reaches the
        // helicopter.
        Walk<splineMove>(heli, 5, false, V(0, 30, 120));
        Add<RobberCarAi14>(heli);
        foreach (float x in new[] { -8f, 8f })
        {
            GameObject robber = Person("Robber" + (x < 0 ? 1 : 2), V(x, 0, 40), true);
            Walk<splineMove>(robber, 1.5f, false, V(0, 0, 68));
            // Point 1 is (0, 0, 68), the robbers' end just short of the helicopter at z 70.
            Add<RunningRobber14>(robber, r => { r.lastPoint = 1; r.TargetHeli = heli; });
        }
        Status<L9GameOverStatus1>(14);
    }

    static void Level15()
    {
        Add<HeliShooterAI>(Thing("Heli", V(0, 15, 60)), h => h.Player = player);
        // These markers have no collider, and the shooter starts at PosA's place.
        GameObject a = Thing("PosA", V(0, 15, 62), 0), b = Thing("PosB", V(2, 15, 60), 0), door = Thing("HeliDoor", V(1, 15, 60), 0);
        Add<Animator>(door);
        Shooter(Add<CivilianAttackerL15>(Person("HeliShooter", a.transform.position, true), s =>
        {
            s.PlayerTarget = player;
            s.EnemyMOvePos = new[] { a.transform, b.transform };
            s.HeliDoor = door;
        }));
        Status<L12GameOverStatus>(15);
    }

    static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }

    /// <summary>An object named after the field that holds it, under its parent.</summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        // With no parent, the object stays at the root.
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        // A later object with the same name replaces this one in named.
        named[name] = go;
        return go;
    }

    static void Many(GameObject parent, params string[] names)
    {
        foreach (string name in names) Make(name, parent);
    }

    static T Add<T>(GameObject go, Action<T> set = null) where T : Component, new()
    {
        // The set action runs before the component is returned, so fields set there are in place
        // before any Wire call.
        T component = go.AddComponent<T>();
        set?.Invoke(component);
        return component;
    }

    /// <summary>Points each object field of the component at the scene's object of the field's name.</summary>
    static T Wire<T>(T component) where T : Component
    {
        // For each public field, if an object has the field's name and the field is a GameObject,
        // it gets that object. If the name matches but the field is a Component type, it gets that
        // object's component of the field's type. Fields with no matching name keep their value.
        // For example, a field called ExitWindow of type GameObject receives the ExitWindow
        // object.
        foreach (FieldInfo f in typeof(T).GetFields())
            if (named.TryGetValue(f.Name, out GameObject go) && f.FieldType == typeof(GameObject)) f.SetValue(component, go);
            else if (go != null && typeof(Component).IsAssignableFrom(f.FieldType))
                f.SetValue(component, typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(f.FieldType).Invoke(go, null));
        return component;
    }

    /// <summary>A thing of the level being built, with a sphere collider unless the radius is 0.</summary>
    static GameObject Thing(string name, Vector3 at, float radius = 1, bool active = true)
    {
        // The parent is the level being built, or the root while level is null.
        GameObject go = Make(name, level, active);
        go.transform.position = at;
        // A radius of 0 leaves the object with no collider.
        if (radius > 0) Add<Collider>(go, c => c.radius = radius);
        return go;
    }

    static GameObject Person(string name, Vector3 at, bool enemy, bool active = true)
    {
        GameObject go = Thing(name, at, 1, active);
        // DamageManager records the SenderName only for objects tagged Civilian.
        go.tag = enemy ? "Enemy" : "Civilian";
        // Enemies get no DeathMessage, so DamageManager destroys them at 0 HP. Civilians receive
        // "Die".
        Add<DamageManager>(go, d => d.DeathMessage = enemy ? null : "Die");
        Add<Animation>(go);
        return go;
    }

    /// <summary>A mover through the points after the object's own place, then its MoveAnimator.</summary>
    static void Walk<T>(GameObject go, float speed, bool loop, params Vector3[] points) where T : splineMove, new()
    {
        Add<T>(go, m =>
        {
            // The waypoints start with the object's current place, so the first leg runs from
            // where it stands to points[0]. Callers must set the position before calling Walk.
            m.waypoints = new[] { go.transform.position }.Concat(points).ToArray();
            m.speed = speed;
            // With loop, the walk wraps from the last point back to the first. With none, it stops
            // at the last point.
            m.loopType = loop ? splineMove.LoopType.loop : splineMove.LoopType.none;
        });
        Add<MoveAnimator>(go);
    }

    static T Car<T>(string name, string tag, Vector3 from, Vector3 to, string death) where T : MonoBehaviour, new()
    {
        GameObject car = Thing(name, from);
        car.tag = tag;
        // A car drives one leg, from its start to `to`.
        Walk<minimalMove>(car, 2, false, to);
        Add<DamageManager>(car, d => d.DeathMessage = death);
        T script = Add<T>(car);
        // GetField finds only public fields, so T needs public fields with exactly these names.
        typeof(T).GetField("FireParticle").SetValue(script, fire);
        typeof(T).GetField("_FirePosition").SetValue(script, car.transform);
        return script;
    }

    static void Shooter(MonoBehaviour shooter)
    {
        // Every shooter shares the one inactive bullet and fires from its own object.
        shooter.GetType().GetField("BulletPrfabe").SetValue(shooter, bullet);
        shooter.GetType().GetField("BulletInstantePoint").SetValue(shooter, shooter.gameObject);
    }

    static T Status<T>(int number) where T : MonoBehaviour, new()
    {
        // The status object is named by number under the current level:
        // Status<L8GameOverStatus>(8) makes "Status8" under Level8.
        T status = Add<T>(Make("Status" + number, level));
        typeof(T).GetField("Player").SetValue(status, player);
        typeof(T).GetField("_GamePlayUI").SetValue(status, controller);
        return status;
    }
}
