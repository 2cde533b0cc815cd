/*
 * Drives the game through Game.Command as a player's typed lines would, then checks objects by
 * name and the scripts' static fields. The constructor puts each non-constant static field of the
 * scripts' assembly back to the value captured when the class loaded. It then empties a temporary
 * data folder, points SPACE_CLICKER_DATA at it and starts the game at its menu. Tests often set
 * statics directly to reach a level or score quickly. Every test shares those statics and one data
 * folder, so parallel runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example as a player would: typed clicks and frames.
/// </summary>
public class GameTests
{
    // The scripts' statics as a fresh start has them.
    private static readonly (FieldInfo field, object value)[] fresh = typeof(CameraMove).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    private static readonly string data = Path.Combine(Path.GetTempPath(), "space-clicker-tests");

    /// <summary>
    /// The tests expect the game's save to be this file in the data folder.
    /// </summary>
    private static readonly string save = Path.Combine(data, "Space.octo");

    public GameTests()
    {
        // A new player: fresh statics and no save.
        Restart();
        if (Directory.Exists(data))
        {
            Directory.Delete(data, true);
        }
        // Set before Game.Start, so whatever the scripts load or save through persistentDataPath,
        // which reads the variable on each call, lands in the emptied folder.
        Environment.SetEnvironmentVariable("SPACE_CLICKER_DATA", data);
        Game.Start();
    }

    /// <summary>
    /// The statics as a restarted game has them before it loads its save.
    /// </summary>
    private static void Restart()
    {
        foreach (var (field, value) in fresh)
        {
            field.SetValue(null, value);
        }
    }

    private static void Play(params string[] commands)
    {
        foreach (var command in commands)
        {
            Game.Command(command);
        }
    }

    private static bool Shown(string name)
    {
        return Game.Find(name).activeSelf;
    }

    private static T Script<T>(string name) where T : Component
    {
        return Game.Find(name).GetComponent<T>();
    }

    [Fact]
    public void MainMenuOpensItsPanelsAndPlays()
    {
        Play("PurshB");
        Assert.True(Shown("Pursh"));
        Assert.False(Shown("Main"));
        Play("PurshBack", "SettingB");
        Assert.False(Shown("Pursh"));
        Assert.True(Shown("Setting"));
        Play("SettingBack", "playB");
        Assert.Equal("main", SceneManager.current);
    }

    [Fact]
    public void GamePanelsOpenCloseAndLeadBackToTheMenu()
    {
        // Level 20 is set first so that the Bosses button, the last pair below, can open its
        // panel.
        Lvl.LVLINT = 20;
        Play("playB");
        var pause = Script<PauseMenu>("PauseMenu");
        // Each triple is the opening button, the closing button and the PauseMenu field that holds
        // the panel.
        foreach (var (on, off, panel) in new[] { ("PauseOn", "PauseOff", "PauseM"), ("purchaseOn", "purchaseOff", "purchaseM"),
            ("ClickerFunOn", "ClickerFunOff", "ClickerFunM"), ("HomePlanetOn", "HomePlanetOff", "PlanetM"), ("Bosses", "bossoff", "Bosses") })
        {
            var shown = (GameObject)typeof(PauseMenu).GetField(panel).GetValue(pause);
            Play(on);
            Assert.True(shown.activeSelf, on);
            Play(off);
            Assert.False(shown.activeSelf, off);
        }
        Play("PlanetB");
        Assert.True(Shown("planetB"));
        Play("mainmenu");
        Assert.Equal("Menu", SceneManager.current);
    }

    [Fact]
    public void TapScoresSavesClimbsAndLevelsUp()
    {
        Play("playB");
        var camera = Game.Find("camera").transform;
        float y = camera.position.y;
        Play("tap", "tap");
        Assert.Equal(2, CameraMove.count);
        Assert.Equal(2, CameraMove.click);
        Assert.Equal(y + 0.14f, camera.position.y, 3);
        Assert.Equal(0.02f, Script<Scrollbar>("EXP").size, 3);
        // A separate XMLManager reading the save back still sees 2, so the taps were already
        // saved.
        new XMLManager().Load();
        Assert.Equal(2, CameraMove.count);

        // From 99 EXP and 149 points, one tap must reach level 2 with exactly 200 points and
        // unlock the first ship buy.
        Lvl.EXPCINT = 99;
        CameraMove.count = 149;
        Play("tap");
        Assert.Equal(2, Lvl.LVLINT);
        Assert.Equal(200, CameraMove.count);
        Assert.True(Shown("shipunBuy1"));
        Assert.False(Shown("shipunlock1"));
        Assert.True(Shown("ScoreUpB"));
        // Dropping to 50 points and running one frame hides ScoreUpB and shows its lock, so
        // affordability is checked every frame.
        CameraMove.count = 50;
        Play("wait 0.02");
        Assert.False(Shown("ScoreUpB"));
        Assert.True(Shown("ScoreUpLock"));
    }

    [Fact]
    public void UpgradesPayAndTheirIncomeGoesOnAfterAReload()
    {
        Play("playB", "TEST");
        Assert.Equal(100000000, CameraMove.count);
        Assert.Equal(100, Lvl.LVLINT);
        var camera = Game.Find("camera").transform;
        float y = camera.position.y;
        Play("ScoreUpB", "SuperClickB", "HyperClickB", "hyperDriveB1", "MegaJumpB", "HomePlanetB");
        // Worked out, X is 12 and the score is 100000000 − 100 − 500 − 1000 + 200 + 2000 − 5000 =
        // 99995600.
        Assert.Equal(1 + 1 + 5 + 5, CameraMove.X);
        Assert.Equal(200, CameraMove.S);
        Assert.Equal(100000000 - 100 - 500 - 1000 + 200 + 2000 - 5000, CameraMove.count);
        Assert.Equal(y + 2, camera.position.y, 3);
        Assert.Equal(2, CameraMove.LvlMP);
        Assert.True(Shown("HomePlanet"));

        // Going to the menu and back reloads the scene; one second, 50 frames, must add A and SE
        // exactly once.
        Play("AutoPilotB", "SecondPilotB", "mainmenu", "playB");
        int count = CameraMove.count;
        Play("wait 1");
        Assert.Equal(count + CameraMove.A + CameraMove.SE, CameraMove.count);
    }

    [Fact]
    public void EnemyDrainsTheScoreAndItsDefeatPaysTheReward()
    {
        Play("playB");
        CameraMove.count = 1000;
        // Setting click to SpawnE makes the next tap the one that spawns the enemy.
        CameraMove.click = CameraMove.SpawnE;
        Play("tap");
        Assert.True(Shown("BgEnemy"));
        int count = CameraMove.count;
        Play("wait 2");
        Assert.True(CameraMove.count < count);
        // 49 hits leave 1 − 49/50 = 0.02 of the bar, so the 50th hit finishes the enemy.
        for (int i = 0; i < 49; i++)
        {
            Play("BgEnemy");
        }
        Assert.Equal(0.02f, Script<Enemy>("BgEnemy").Scroll.size, 3);
        Play("BgEnemy");
        Assert.False(Shown("BgEnemy"));
        count = CameraMove.count;
        Play("PriceB");
        Assert.Equal(count + 100, CameraMove.count);
        Assert.False(Shown("PriceB"));
    }

    [Fact]
    public void LevelsUnlockTheBossesButtonAndTheBossButtons()
    {
        // At the start the Bosses button is not interactable, so the click is refused and the
        // panel stays hidden.
        Play("playB", "Bosses");
        var bosses = Script<PauseMenu>("PauseMenu").Bosses;
        Assert.False(bosses.activeSelf);
        Lvl.LVLINT = 20;
        // One frame at level 20 is enough for the button to accept the second click.
        Play("wait 0.02", "Bosses");
        Assert.True(bosses.activeSelf);
        Assert.False(Shown("Boss1Button"));
        Lvl.LVLINT = 36;
        Play("wait 0.02");
        Assert.True(Shown("Boss1Button"));
        Assert.False(Shown("Boss1ButtonLock"));
        Assert.False(Shown("Boss2Button"));
    }

    [Fact]
    public void TheClimbSpawnsBackgroundsMeetsTheBlackHoleAndSnapsBack()
    {
        Play("playB");
        CameraMove.count = 100;
        var camera = Game.Find("camera").transform;
        // Taps until the camera ends below its previous height, which is the snap back, or until
        // the score reaches 200.
        for (float y = 0; camera.position.y >= y && CameraMove.count < 200; )
        {
            y = camera.position.y;
            Play("tap");
        }
        Assert.Equal(131.4f, camera.position.y, 3);
        Assert.Equal(10, Player.objects.Count(o => o.name == "BG(Clone)"));
        Play("tap", "tap", "tap");
        // Three more taps must leave background clones at 20 distinct heights.
        Assert.Equal(20, Player.objects.Where(o => o.name == "BG(Clone)").Select(o => o.transform.position.y).Distinct().Count());
        Assert.False(Shown("RocketB"));
        Assert.True(Shown("RocketImg"));
        Assert.True(Script<Animator>("animator").bools["BlackHoleRocket"]);
        Assert.True(Script<Animator>("Cam").bools["BlackHoleCam"]);
    }

    [Fact]
    public void ThePlanetShopSellsAtItsPriceAndTheAutoShotHitsTheBoss()
    {
        Lvl.LVLINT = 20;
        Play("playB", "Bosses", "HomePlanetOn");
        var boss = Script<PauseMenu>("PauseMenu").Bosses.GetComponent<Boss>();
        // 7500 is the three purchases together, so the score ends exactly at 0.
        CameraMove.count = 1000 + 5000 + 1500;
        Play("wait 0.02", "OpenNG", "OpenDX2", "OpenAG");
        Assert.Equal(0, CameraMove.count);
        Assert.Equal((2, 2, 2), (PlanetMenu.LVLNG, PlanetMenu.LVLDX2, PlanetMenu.LVLAG));
        Assert.Equal((3000, 15000, 3500), (PlanetMenu.NG, PlanetMenu.DX2, PlanetMenu.AG));
        Assert.Equal(4, Boss.DMG);
        Assert.True(Shown("AGmax"));
        // 150 frames of the auto-shot must bring the boss's HP into 9990 to 9998.
        Play("wait 3");
        Assert.InRange(boss.HP, 9990, 9998);
        Assert.True(Shown("LockAP"));
        CameraMove.count = 5000;
        Play("wait 0.02");
        Assert.True(Shown("OpenAP"));
        Assert.False(Shown("LockAP"));
    }

    [Fact]
    public void ABossFightDrainsTheScoreWhileTheAutopilotPaysAndAWinPaysThePrice()
    {
        Lvl.LVLINT = 36;
        CameraMove.count = 100000;
        Play("playB", "Bosses", "Boss1Button", "Boss1WIN");
        var boss = Script<PauseMenu>("PauseMenu").Bosses.GetComponent<Boss>();
        Assert.True(Shown("boss1"));
        var moves = new List<int>();
        // Over 60 frames, 1.2 seconds, some frame must lose 1000 and another gain 1000, and
        // without clicks the boss keeps its 100000 HP.
        for (int i = 0; i < 60; i++)
        {
            int count = CameraMove.count;
            Play("wait 0.02");
            moves.Add(CameraMove.count - count);
        }
        Assert.Contains(-1000, moves);
        Assert.Contains(1000, moves);
        Assert.Equal(100000, boss.HP);

        Boss.DMG = 60000;
        // A 60000 hit leaves the HP a few points above 40000 after a second, so a second hit is
        // needed to show WIN.
        Play("boss1", "wait 1");
        Assert.InRange(boss.HP, 40001, 40003);
        Assert.False(Shown("WIN"));
        Play("boss1");
        Assert.True(Shown("WIN"));
        Assert.Equal(1f / 100000, boss.HpDelit);
        int before = CameraMove.count;
        // The win pays 10000 and disables Boss1WIN, so that fight cannot be started again from it.
        Play("WIN");
        Assert.Equal(before + 10000, CameraMove.count);
        Assert.False(Shown("boss1"));
        Assert.False(Script<Button>("Boss1WIN").interactable);
    }

    [Fact]
    public void ALockedBuyButtonChangesNothing()
    {
        // ScoreUpB is among the objects the main scene hides, so the click is refused and no
        // handler runs.
        Play("playB", "ScoreUpB");
        Assert.Equal(0, CameraMove.count);
        Assert.Equal(1, CameraMove.X);
        Assert.Equal(100, CameraMove.S);
    }

    [Fact]
    public void TheSaveBringsBackScorePricesLevelsAndIncomeAfterARestart()
    {
        // SecondPilotB twice gives LvlSP 2, which is why the last check expects 2 × SE a second.
        Play("playB", "TEST", "AutoPilotB", "SecondPilotB", "SecondPilotB", "HomePlanetOn", "OpenAP", "HomePlanetOff", "tap");
        var saved = (CameraMove.count, CameraMove.AP, PlanetMenu.AP, CameraMove.LvlSP);
        Restart();
        // After CameraMove.Load alone, only its own three values are checked; the menu load below
        // must bring back PlanetMenu.AP as well.
        Script<CameraMove>("CameraMove").Load();
        Assert.Equal((saved.Item1, saved.Item2, saved.Item4), (CameraMove.count, CameraMove.AP, CameraMove.LvlSP));
        Restart();
        Play("mainmenu");
        Assert.Equal(saved, (CameraMove.count, CameraMove.AP, PlanetMenu.AP, CameraMove.LvlSP));
        Play("playB");
        int count = CameraMove.count;
        Play("wait 1");
        Assert.Equal(count + CameraMove.A + 2 * CameraMove.SE, CameraMove.count);
    }

    [Serializable]
    private class OtherSave
    {
        public int count = 7;
    }

    [Fact]
    public void ASaveNamingAnotherTypeIsRefusedAndChangesNothing()
    {
        Play("playB", "tap");
        using (var file = File.Create(save))
        {
            // Writes a save of another serializable type over the real one.
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(file, new OtherSave());
        }
        var before = fresh.Select(f => f.field.GetValue(null)).ToArray();
        var output = Console.Out;
        var log = new StringWriter();
        // The console is captured because a failed load shows up only as logged text.
        Console.SetOut(log);
        Play("mainmenu");
        Console.SetOut(output);
        Assert.Contains("SerializationException", log.ToString());
        // Every static must still hold what it had before the refused load.
        Assert.Equal(before, fresh.Select(f => f.field.GetValue(null)));
    }

    [Fact]
    public void ANegativeScoreShowsLoseDeletesTheSaveAndQuits()
    {
        Play("playB", "tap");
        Assert.True(File.Exists(save));
        // A score of −1 and one frame must show lose, delete the save and set Player.quit.
        CameraMove.count = -1;
        Play("wait 0.02");
        Assert.True(Shown("lose"));
        Assert.False(File.Exists(save));
        Assert.True(Player.quit);
    }
}
