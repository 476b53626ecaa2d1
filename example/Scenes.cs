// The scene table of the example host: for each scene that the scripts load, the objects it holds
// and what it gives the scripts' public fields, in the state the scene starts in.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Collects the objects made during one Build call. Build replaces it first and returns it, so
    /// the helpers below only work inside Build. The list's creation order becomes the order in
    /// which the host calls Awake and Start.
    /// </summary>
    static List<GameObject> built;

    static GameObject Obj(string name, bool shown = true)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(shown);
        built.Add(obj);
        return obj;
    }

    /// <summary>
    /// Makes a one-component object and returns the component, which is what the scripts' fields
    /// take.
    /// </summary>
    static T Add<T>(string name, bool shown = true) where T : Component, new()
    {
        return Obj(name, shown).AddComponent<T>();
    }

    static GameObject[] Objs(string name, int count, bool shown = false)
    {
        // Names get a one-based suffix, so Objs("car", 3) gives car1, car2 and car3, all hidden
        // unless asked otherwise.
        return Enumerable.Range(0, count).Select(i => Obj(name + (i + 1), shown)).ToArray();
    }

    static GameObject[] Vehicles(string name, int count)
    {
        GameObject[] vehicles = Objs(name, count);
        foreach (GameObject vehicle in vehicles)
        {
            // Each vehicle is tagged Player and gets a Collider. The host drives with the first
            // shown object that has a Collider, so which vehicle enters a trigger depends on which
            // one the scene's scripts show.
            vehicle.tag = "Player";
            vehicle.AddComponent<Collider>();
        }
        return vehicles;
    }

    // Start markers at distinct positions and headings, one a level.
    static GameObject[] Markers()
    {
        GameObject[] markers = Objs("start", 15);
        for (int i = 0; i < markers.Length; i++)
        {
            // Marker i sits at (100i, 0, 10i): start5, with i = 4, is at (400, 0, 40).
            markers[i].transform.position = new Vector3(100 * i, 0, 10 * i);
            // A unit quaternion turning 0.2i radians about the y axis, since sin² + cos² = 1; i =
            // 0 gives (0, 0, 0, 1), the same as a fresh Transform.
            markers[i].transform.rotation = new Quaternion(0, MathF.Sin(0.1f * i), 0, MathF.Cos(0.1f * i));
        }
        return markers;
    }

    static Button[] LevelButtons(Dictionary<string, Component> buttons)
    {
        Button[] levels = new Button[15];
        for (int i = 0; i < levels.Length; i++)
        {
            // Level buttons are shown but built locked, so the host refuses a press of Level_n
            // until a script sets interactable. The handler names run Level_1 to Level_15, while
            // the objects are level1 to level15.
            levels[i] = Add<Button>("level" + (i + 1));
            levels[i].interactable = false;
            buttons["Level_" + (i + 1)] = levels[i];
        }
        return levels;
    }

    public static List<GameObject> Build(string scene, Dictionary<string, Component> buttons)
    {
        // Fresh objects are built on every call, even for a scene loaded before. The host clears
        // its button table first, so each scene registers only its own guarded handlers. Fields
        // set here are in place before Awake.
        built = new List<GameObject>();
        switch (scene)
        {
            case "Mainscene":
                Menumngr menu = Add<Menumngr>("menu");
                menu.Soundsofgame = Add<AudioSource>("music");
                menu.Steercontrl = Add<Button>("Steercontrl");
                menu.TILTContrl = Add<Button>("TILTContrl");
                menu.Keyscontrl = Add<Button>("Keyscontrl");
                // The guarded handler names differ from the object names: a press of Steercontrols
                // is checked against the Steercontrl button.
                buttons["Steercontrols"] = menu.Steercontrl;
                buttons["TILTcontrols"] = menu.TILTContrl;
                buttons["Keyscontrols"] = menu.Keyscontrl;
                menu.MainMenupanel = Obj("MainMenupanel");
                menu.settingspanel = Obj("settingspanel", false);
                menu.quitpanel = Obj("quitpanel", false);
                menu.loadingpanel = Obj("loadingpanel", false);
                menu.soundslider = Add<Slider>("soundslider");
                menu.soundslider.value = 1;
                // Each Mainscene load builds another ads object with both scripts on it. The host
                // carries it into the next scene only if something marks it kept.
                GameObject ads = Obj("ads");
                ads.AddComponent<ads_code>();
                ads.AddComponent<Dontdestroy>();
                break;
            case "SelectionMode":
                Selectionmodecoding modes = Add<Selectionmodecoding>("modes");
                modes.ModePanel = Obj("ModePanel");
                modes.LoadingPanel = Obj("LoadingPanel", false);
                Modeselectioncode panels = Add<Modeselectioncode>("modepanels");
                panels.Modeselectionpanel = modes.ModePanel;
                panels.loadinggamepanel = modes.LoadingPanel;
                panels.Offroadcarpnlselection = Obj("Offroadcarpnlselection", false);
                panels.eurocargotruckselectionpnl = Obj("eurocargotruckselectionpnl", false);
                panels.backbtn = Obj("backbtn");
                break;
            case "Selectionsceneoffroad":
                offroadcarselection cars = Add<offroadcarselection>("offroadselection");
                cars.Offroadcars = Objs("car", 3);
                // Prices are strings indexed like Offroadcars: car1 costs "0" and car3 costs
                // "4000".
                cars.retailrpice = new[] { "0", "2000", "4000" };
                cars.nextcar = Obj("nextcar");
                // The previous, buy and lock objects start hidden, so the host refuses Prevoffroad
                // and Buyoffroadcar here until a script shows those objects.
                cars.prevcar = Obj("prevcar", false);
                cars.buycar = Obj("buycar", false);
                cars.playcar = Obj("playcar");
                cars.lockbtn = Obj("lockbtn", false);
                cars.backbtn = Obj("backbtn");
                cars.LoadingPanel = Obj("LoadingPanel", false);
                cars.carprice = Add<Text>("price");
                cars.coinsplayerhas = Add<Text>("coins");
                Guard(buttons, cars.nextcar, cars.prevcar, cars.buycar);
                break;
            case "Selectionscenetruck":
                eurocargotruckselection trucks = Add<eurocargotruckselection>("truckselection");
                trucks.Eurotruckmodels = Objs("truck", 2);
                trucks.retailrpice = new[] { "0", "2000" };
                trucks.nextcar = Obj("nextcar");
                trucks.prevcar = Obj("prevcar", false);
                trucks.buycar = Obj("buycar", false);
                trucks.playcar = Obj("playcar");
                trucks.lockbtn = Obj("lockbtn", false);
                trucks.backbtn = Obj("backbtn");
                trucks.loadingpnl = Obj("loadingpnl", false);
                trucks.carprice = Add<Text>("price");
                trucks.coinsplayerhas = Add<Text>("coins");
                Guard(buttons, trucks.nextcar, trucks.prevcar, trucks.buycar);
                break;
            case "OffroadLevelSelection":
                Offroadlevelscode offroadLevels = Add<Offroadlevelscode>("offroadlevels");
                offroadLevels.Offroadbuttonlevels = LevelButtons(buttons);
                offroadLevels.Loadingpanel = Obj("Loadingpanel", false);
                break;
            case "TruckLevelSelection":
                TruckLevelCode truckLevels = Add<TruckLevelCode>("trucklevels");
                truckLevels.truckbuttonlevels = LevelButtons(buttons);
                truckLevels.Loadingpanel = Obj("Loadingpanel", false);
                break;
            case "offroad_gameplay":
                gameplaymanagercode offroad = Add<gameplaymanagercode>("gameplay");
                offroad.Complete_pnl = Obj("Complete_pnl", false);
                offroad.Failed_pnl = Obj("Failed_pnl", false);
                offroad.Pause_pnl = Obj("Pause_pnl", false);
                offroad.Loading_pnl = Obj("Loading_pnl", false);
                // Levels, cars and markers all start hidden; level n and marker n share index n -
                // 1.
                offroad.Levels = Objs("level", 15);
                offroad.Cars = Vehicles("car", 3);
                offroad.Positiontostartlevel = Markers();
                // "enter finish" and "enter fail" reach these scripts through the host, which
                // calls OnTriggerEnter on every component of the named object.
                Add<completedone>("finish");
                Add<Levelgonefailed>("fail");
                Turnonnextpoint checkpoint = Add<Turnonnextpoint>("checkpoint1");
                // The first checkpoint's old-checkpoint field points to its own object, and the
                // next checkpoint starts hidden.
                checkpoint.theoldcheckpoint = checkpoint.gameObject;
                checkpoint.thenewcheckpoint = Obj("checkpoint2", false);
                break;
            case "truck_gameplay":
                truckgameplayvode truck = Add<truckgameplayvode>("gameplay");
                truck.Complete_pnl = Obj("Complete_pnl", false);
                truck.Failed_pnl = Obj("Failed_pnl", false);
                truck.Pause_pnl = Obj("Pause_pnl", false);
                truck.Loading_pnl = Obj("Loading_pnl", false);
                truck.Levels = Objs("level", 15);
                truck.Trucks = Vehicles("truck", 2);
                truck.Positiontostartlevel = Markers();
                // No checkpoint is built here, so an enter of checkpoint1 in this scene is
                // answered as not here.
                Add<truckcompletedone>("finish");
                Add<trucklclfailed>("fail");
                break;
            default:
                // An unknown name throws before anything is built, though by then the host has
                // removed the old scene's objects and set its scene name.
                throw new ArgumentException("no scene " + scene);
        }
        return built;
    }

    // The next, previous and buy buttons of a vehicle selection.
    static void Guard(Dictionary<string, Component> buttons, GameObject next, GameObject previous, GameObject buy)
    {
        // Both selection scenes register the same handler names, so trucks are also browsed and
        // bought with Nextoffroad, Prevoffroad and Buyoffroadcar. The Button goes onto the
        // existing object, which stays what the scripts hold.
        buttons["Nextoffroad"] = next.AddComponent<Button>();
        buttons["Prevoffroad"] = previous.AddComponent<Button>();
        buttons["Buyoffroadcar"] = buy.AddComponent<Button>();
    }
}
