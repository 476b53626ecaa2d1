/*
 * Drives the game's scripts through the example host and checks what a player would meet: shown
 * panels, locked buttons, saved prefs, time scale, scene names and lines written to standard
 * output. Each test builds a fresh host, types handler names and host verbs as a player would, and
 * reads the results back through small helpers over the host's objects. Some tests call host.Load
 * directly to reach a scene without typing the whole way there.
 */
using System;
using System.IO;
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game from its main menu, with cleared prefs and time scale 1, and drives
/// the scripts through the example host as the start does.
/// </summary>
public class GameTests : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    readonly Host host;

    public GameTests()
    {
        // The statics are reset before the host is built, since its constructor loads the main
        // menu and runs Awake and Start, which may read them; output is redirected just before, so
        // the startup lines are captured too.
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Application.quitRequested = false;
        Dontdestroy.instance = null;
        Admob.Reset();
        Console.SetOut(output);
        host = new Host();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    void Type(params string[] lines)
    {
        foreach (string line in lines)
            host.Type(line);
    }

    bool Shown(string name) => host.Find(name).activeSelf;

    string Text(string name) => host.Find(name).components.OfType<Text>().Single().text;

    /// <summary>
    /// Names of the standing objects that have a locked button, in the host's component order,
    /// which is creation order within a scene.
    /// </summary>
    string[] Locked() => host.Components().OfType<Button>().Where(b => !b.interactable).Select(b => b.gameObject.name).ToArray();

    static int Coins => PlayerPrefs.GetInt("Realcoins");

    [Fact]
    public void PlayShowsLoadingAndOpensModeSelection()
    {
        // The menu is fetched before the press because Playfunc loads another scene, so the
        // loading panel is read through the script's field rather than by name.
        Menumngr menu = host.Components().OfType<Menumngr>().Single();
        Type("Playfunc");
        Assert.True(menu.loadingpanel.activeSelf);
        Assert.Equal("SelectionMode", host.scene);
    }

    [Fact]
    public void SettingsOpensAndCloses()
    {
        Type("Settings");
        Assert.True(Shown("settingspanel") && !Shown("MainMenupanel"));
        Type("Settingsback");
        Assert.True(!Shown("settingspanel") && Shown("MainMenupanel"));
    }

    [Fact]
    public void ControlSchemeIsSavedAndShownAgain()
    {
        // Each tuple holds a handler, the ControlsSet value it saves and the one button it locks;
        // reloading Mainscene checks that the saved scheme is shown again.
        foreach ((string handler, int set, string button) in new[] { ("Keyscontrols", 2, "Keyscontrl"), ("TILTcontrols", 1, "TILTContrl"), ("Steercontrols", 0, "Steercontrl") })
        {
            Type(handler);
            Assert.Equal(set, PlayerPrefs.GetInt("ControlsSet"));
            Assert.Equal(new[] { button }, Locked());
            host.Load("Mainscene");
            Assert.Equal(new[] { button }, Locked());
        }
    }

    [Fact]
    public void ControlSchemeOutOfRangeLeavesTheButtons()
    {
        // A saved value that matches none of the three schemes, 3 here, leaves every control
        // button unlocked.
        PlayerPrefs.SetInt("ControlsSet", 3);
        host.Load("Mainscene");
        Assert.Empty(Locked());
    }

    [Fact]
    public void SliderSetsTheVolume()
    {
        // The host sets the slider and then runs a frame, so the volume is expected to follow
        // within that frame.
        Type("slide 0.25");
        Assert.Equal(0.25f, host.Components().OfType<AudioSource>().Single().volume);
    }

    [Fact]
    public void QuitAsksAndQuits()
    {
        Type("Quit");
        Assert.True(Shown("quitpanel") && !Shown("MainMenupanel"));
        Type("No");
        Assert.True(!Shown("quitpanel") && Shown("MainMenupanel"));
        Type("Quit", "Yes");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void StoreLinksOpenTheirPages()
    {
        Type("RateUs", "MoreGames", "offroadgame");
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.extreme.offroad.truck", output.ToString());
        Assert.Contains("open URL: https://play.google.com/store/apps/developer?id=", output.ToString());
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.jeep.offroad", output.ToString());
    }

    [Fact]
    public void ModePanelsOpenAndGoBack()
    {
        Type("Playfunc");
        foreach ((string open, string panel, string back) in new[] { ("Offroadcarselectio", "Offroadcarpnlselection", "backfromoffroadmode"), ("Eurocargoselection", "eurocargotruckselectionpnl", "backfromeurocargomode") })
        {
            Type(open);
            Assert.True(Shown(panel) && !Shown("ModePanel"));
            Type(back);
            Assert.True(!Shown(panel) && Shown("ModePanel"));
        }
        Type("Backfrommodeselection");
        Assert.Equal("Mainscene", host.scene);
        // Gameplay is loaded directly, and pausing first shows that leaving through Carslect_func
        // sets the time scale back to 1.
        host.Load("offroad_gameplay");
        Type("Pausegame_func", "Carslect_func");
        Assert.Equal("SelectionMode", host.scene);
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData("OffroadLevelsFunc", "Selectionsceneoffroad")]
    [InlineData("TruckLevelsFunc", "Selectionscenetruck")]
    [InlineData("BackToMainMenu", "Mainscene")]
    public void ModeButtonsLoadTheirScenes(string handler, string scene)
    {
        Type("Playfunc", handler);
        Assert.Equal(scene, host.scene);
    }

    [Theory]
    [InlineData("OffroadLevelsFunc", "car", new[] { "0", "2000", "4000" }, "DriveOffroad", "OffroadLevelSelection", "backfromOffroadmode")]
    [InlineData("TruckLevelsFunc", "truck", new[] { "0", "2000" }, "DriveTruck", "truck_gameplay", "backfromeuromode")]
    public void VehicleSelectionBrowsesBuysAndLeaves(string mode, string vehicle, string[] prices, string drive, string driveScene, string back)
    {
        // 9000 coins pay for every vehicle after the first: 2000 + 4000 leaves 3000 for the cars,
        // and 2000 leaves 7000 for the trucks.
        PlayerPrefs.SetInt("Realcoins", 9000);
        Type("Playfunc", mode);
        string selection = host.scene;
        Assert.Equal("9000", Text("coins"));
        // Walks forward from index 1. For the cars, i = 1 shows car2 and hides car1, sets the
        // price text to " 2000" with its leading space, saves 1 under playerOffroadvehicle, and
        // buying takes 9000 to 7000 and hides the buy button.
        for (int i = 1; i < prices.Length; i++)
        {
            Type("Nextoffroad");
            Assert.True(Shown(vehicle + (i + 1)) && !Shown(vehicle + i));
            Assert.Equal(" " + prices[i], Text("price"));
            Assert.Equal(i, PlayerPrefs.GetInt("playerOffroadvehicle"));
            int before = Coins;
            Type("Buyoffroadcar");
            Assert.Equal(before - int.Parse(prices[i]), Coins);
            Assert.Equal(Coins.ToString(), Text("coins"));
            Assert.False(Shown("buycar"));
        }
        // Walks back to index 0, where the first vehicle shows with price " 0"; trucks use the
        // same vehicle pref key.
        for (int i = prices.Length - 2; i >= 0; i--)
        {
            Type("Prevoffroad");
            Assert.True(Shown(vehicle + (i + 1)) && !Shown(vehicle + (i + 2)));
            Assert.Equal(" " + prices[i], Text("price"));
            Assert.Equal(i, PlayerPrefs.GetInt("playerOffroadvehicle"));
        }
        // Driving leaves the selection, so the selection scene is loaded again directly to test
        // its back handler.
        Type(drive);
        Assert.Equal(driveScene, host.scene);
        host.Load(selection);
        Type(back);
        Assert.Equal("SelectionMode", host.scene);
    }

    [Theory]
    [InlineData("OffroadLevelsFunc")]
    [InlineData("TruckLevelsFunc")]
    public void BuyingNeedsMoreCoinsThanThePrice(string mode)
    {
        // Coins equal to the price are not enough: 2000 for the 2000 vehicle buys nothing and
        // leaves the buy button shown, while 2500 buys it and leaves 500.
        PlayerPrefs.SetInt("Realcoins", 2000);
        Type("Playfunc", mode, "Nextoffroad", "Buyoffroadcar");
        Assert.Equal(2000, Coins);
        Assert.True(Shown("buycar"));
        PlayerPrefs.SetInt("Realcoins", 2500);
        Type("Buyoffroadcar");
        Assert.Equal(500, Coins);
        Type("Prevoffroad", "Nextoffroad");
        Assert.False(Shown("buycar"));
    }

    [Fact]
    public void OffroadCarTwoNeedsMoreThanFourThousand()
    {
        // Two Nextoffroad presses reach car3 at 4000, and 4001 coins buy it and leave 1. Going
        // back to car2, which was never bought, shows the buy button, and returning to car3 hides
        // it.
        PlayerPrefs.SetInt("Realcoins", 4000);
        Type("Playfunc", "OffroadLevelsFunc", "Nextoffroad", "Nextoffroad", "Buyoffroadcar");
        Assert.Equal(4000, Coins);
        PlayerPrefs.SetInt("Realcoins", 4001);
        Type("Buyoffroadcar", "Prevoffroad");
        Assert.Equal(1, Coins);
        Assert.True(Shown("buycar"));
        Type("Nextoffroad");
        Assert.False(Shown("buycar"));
    }

    [Theory]
    [InlineData("OffroadLevelsFunc")]
    [InlineData("TruckLevelsFunc")]
    public void HoldingQWipesEverySavedPref(string mode)
    {
        PlayerPrefs.SetInt("Realcoins", 700);
        PlayerPrefs.SetInt("lockonlevel", 3);
        // Nextoffroad makes the selection scene write its vehicle pref, so the store is not empty
        // before Q is held; the host drops held keys after the frame of that line.
        Type("Playfunc", mode, "Nextoffroad");
        Assert.NotEmpty(PlayerPrefs.saved);
        Type("hold Q");
        Assert.Empty(PlayerPrefs.saved);
    }

    [Theory]
    [InlineData("OffroadLevelSelection", "lockonlevel", "thislevels", "offroad_gameplay", "Selectionsceneoffroad")]
    [InlineData("TruckLevelSelection", "levelarelocked", "thatlevels", "truck_gameplay", "Selectionscenetruck")]
    public void LevelSelectionUnlocksAndOpensLevels(string scene, string progress, string chosen, string gameplay, string back)
    {
        PlayerPrefs.SetInt(progress, 3);
        host.Load(scene);
        // With progress 3, levels 1 to 4 are open, and Range(5, 11) lists level5 to level15 as
        // locked.
        Assert.Equal(Enumerable.Range(5, 11).Select(i => "level" + i), Locked());
        // Progress 14 opens all fifteen. Each level is pressed from a fresh load, because a press
        // leaves for gameplay, and level n saves n - 1 as the chosen level.
        PlayerPrefs.SetInt(progress, 14);
        for (int level = 1; level <= 15; level++)
        {
            host.Load(scene);
            Type("Level_" + level);
            Assert.Equal(level - 1, PlayerPrefs.GetInt(chosen));
            Assert.Equal(gameplay, host.scene);
        }
        host.Load(scene);
        Type("backbtn");
        Assert.Equal(back, host.scene);
    }

    [Theory]
    [InlineData("offroad_gameplay", "thislevels", "car", "OffroadLevelSelection")]
    [InlineData("truck_gameplay", "thatlevels", "truck", "TruckLevelSelection")]
    public void GameplayPlaysTheChosenLevel(string scene, string levelKey, string vehicle, string levels)
    {
        // Level index 4 and vehicle index 1 select level5 and the second vehicle, which is
        // expected at start5: (400, 0, 40), turned 0.8 radians about y.
        PlayerPrefs.SetInt(levelKey, 4);
        PlayerPrefs.SetInt("playerOffroadvehicle", 1);
        host.Load(scene);
        Assert.True(Shown("level5") && !Shown("level4") && Shown(vehicle + "2") && !Shown(vehicle + "1"));
        Assert.Equal(host.Find("start5").transform.position, host.Find(vehicle + "2").transform.position);
        Assert.Equal(host.Find("start5").transform.rotation, host.Find(vehicle + "2").transform.rotation);
        Type("Pausegame_func");
        Assert.True(Shown("Pause_pnl") && Time.timeScale == 0);
        Type("Resumegame_func");
        Assert.True(!Shown("Pause_pnl") && Time.timeScale == 1);
        // Failing and finishing both stop time; finishing from cleared prefs pays 500 coins.
        Type("enter fail");
        Assert.True(Shown("Failed_pnl") && Time.timeScale == 0);
        Type("Restartgame_func");
        Assert.True(host.scene == scene && !Shown("Failed_pnl") && Time.timeScale == 1);
        Type("enter finish");
        Assert.True(Shown("Complete_pnl") && Time.timeScale == 0 && Coins == 500);
        Type("Nextlevelgame_func");
        Assert.True(host.scene == levels && Time.timeScale == 1);
        // Both handlers leave the scene, so gameplay is loaded afresh before each.
        foreach ((string handler, string next) in new[] { ("Mainmenugame_func", "Mainscene"), ("Carslect_func", "SelectionMode") })
        {
            host.Load(scene);
            Type(handler);
            Assert.Equal(next, host.scene);
        }
    }

    [Theory]
    [InlineData("offroad_gameplay", "thislevels", "lockonlevel")]
    [InlineData("truck_gameplay", "thatlevels", "levelarelocked")]
    public void OnlyTheHighestLevelUnlocksTheNext(string scene, string levelKey, string progress)
    {
        // Progress 3 with level index 1 leaves progress at 3 and still pays 500. Only finishing
        // level index 3, equal to the progress, raises it to 4 and pays 500 more; the new index is
        // read because the restart reloads the scene.
        PlayerPrefs.SetInt(progress, 3);
        PlayerPrefs.SetInt(levelKey, 1);
        host.Load(scene);
        Type("enter finish");
        Assert.True(PlayerPrefs.GetInt(progress) == 3 && Coins == 500);
        PlayerPrefs.SetInt(levelKey, 3);
        Type("Restartgame_func", "enter finish");
        Assert.True(PlayerPrefs.GetInt(progress) == 4 && Coins == 1000);
    }

    [Fact]
    public void CheckpointShowsTheNextAndGoes()
    {
        host.Load("offroad_gameplay");
        // Entering the first checkpoint shows the second and destroys the first; the destroyed
        // object is still found by name, since Find does not skip destroyed objects.
        Type("enter checkpoint1");
        Assert.True(Shown("checkpoint2") && host.Find("checkpoint1").destroyed);
    }

    [Theory]
    [InlineData("offroad_gameplay", "car1")]
    [InlineData("truck_gameplay", "truck1")]
    public void TriggersIgnoreWhatIsNotThePlayer(string scene, string vehicle)
    {
        host.Load(scene);
        // With the driven vehicle untagged, none of the triggers reacts. The truck scene has no
        // checkpoint, so Find gives null there and the null-safe read passes.
        host.Find(vehicle).tag = "Untagged";
        Type("enter finish", "enter fail", "enter checkpoint1");
        Assert.True(!Shown("Complete_pnl") && !Shown("Failed_pnl") && Time.timeScale == 1);
        Assert.NotEqual(true, host.Find("checkpoint2")?.activeSelf);
    }

    [Fact]
    public void AdObjectIsKeptAndItsTwinDestroyed()
    {
        // The ads object from startup is held, then checked to be the only standing ads_code after
        // leaving and after returning, when Mainscene has built another.
        GameObject ads = host.Find("ads");
        Type("Playfunc");
        Assert.Same(ads, Assert.Single(host.Components().OfType<ads_code>()).gameObject);
        Type("BackToMainMenu");
        Assert.Same(ads, Assert.Single(host.Components().OfType<ads_code>()).gameObject);
    }

    [Fact]
    public void AdsShowBannersAndInterstitials()
    {
        Admob ad = Admob.Instance();
        // Startup leaves one banner at the bottom; showing at the top leaves a single banner, and
        // hiding removes it.
        Assert.Equal(AdPosition.BOTTOM_CENTER, ad.banners["defaultBanner"]);
        Type("show_abmob_banner_top");
        Assert.Equal(AdPosition.TOP_CENTER, Assert.Single(ad.banners).Value);
        Type("hide_abmob_banner");
        Assert.Empty(ad.banners);
        // The first init press only loads an interstitial. The second shows it, and the test
        // expects the closing of the shown ad to leave one loaded again.
        Type("show_abmob_init");
        Assert.True(ad.isInterstitialReady());
        Assert.DoesNotContain("interstitial shown", output.ToString());
        Type("show_abmob_init");
        Assert.Contains("interstitial shown", output.ToString());
        Assert.True(ad.isInterstitialReady());
    }
}
