// The engine's part: the scenes as the editor lays them out (0 the menu, 1..5 the levels), and a loop
// that passes typed clicks to the scripts and prints the scene after each.
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using Invector;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Open(0);
        Engine.Run(2);
        Print();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "wait")
                Engine.Run(float.Parse(words[1]));
            else if (words.Length == 5 && words[0] == "move" && Find(words[1]) is GameObject moved)
                moved.transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
            else if (words.Length > 1 && Find(words[0]) is GameObject clicked)
                clicked.SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
            else
            {
                Console.WriteLine("Type <object> <method> [int], wait <seconds> or move <object> <x> <y> <z>");
                continue;
            }
            Engine.Run(2);
            Print();
        }
    }

    // Hands the engine the scene list and loads one scene.
    public static void Open(int scene)
    {
        Engine.Scenes = new Action[] { Menu, Level, Level, Level, Level, Level };
        SceneManager.LoadScene(scene);
        Engine.Frames(1);
    }

    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

    static void Print()
    {
        Console.WriteLine($"-- scene {Application.loadedLevel}, {Time.timeSinceLevelLoad:F1} s");
        foreach (var o in Engine.Objects)
        {
            var shows = o.GetComponent<Text>()?.text ?? (o.GetComponent<CanvasGroup>() is CanvasGroup g ? "alpha " + g.alpha : "");
            Console.WriteLine($"{o.name} {(o.activeSelf ? "on" : "off")} {o.transform.position} {shows}");
        }
        var ads = adstest.Instance;
        Console.WriteLine($"banner shown: {ads.bannerView?.Shown}, interstitial shown: {ads.interstitial?.Shown}");
        Console.WriteLine("prefs: " + string.Join(", ", File.ReadAllLines(PlayerPrefs.FileName)));
    }

    static void Menu()
    {
        new GameObject("Ads").AddComponent<adstest>();
        var menu = Clickable<MainMenuScene>("MainMenu", 0);
        var cars = Clickable<GunSelection>("CarSelection", 1280);
        var levels = Clickable<LevelSelectionScript>("LevelSelection", 1280);
        var rateUs = Clickable<RateUSDialog>("RateUs", 0);

        menu.mainContent = Panel("MainContent", -1280, 0);
        menu.qualitylevels = Panel("QualityLevels", 0, 0);
        var quality = menu.qualitylevels.gameObject.AddComponent<CanvasGroup>();
        quality.alpha = 0;
        quality.blocksRaycasts = false;
        menu.gangsterSelection = cars.gameObject;
        menu.playBgAnimation = Panel("PlayBackground", 0, 0);

        cars.Cars = new[] { Hidden("Car1"), Hidden("Car2"), Hidden("Car3") };
        cars.buybutton = Hidden("BuyButton").transform;
        cars.lockbutton = Hidden("LockIcon").transform;
        cars.carselectiontext = new GameObject("CarPrice").AddComponent<Text>();
        cars.totalcashyouhave = new GameObject("Cash").AddComponent<Text>();
        cars.LevelSelection = levels.transform;
        cars.buttons = Buttons("CarButtons");

        levels.locks = Enumerable.Range(1, 5).Select(i => Hidden("Lock" + i).transform).ToArray();
        levels.leftPanal = Panel("LeftPanel", 0, 0).gameObject;
        levels.rightPanal = Panel("RightPanel", 1280, 0).gameObject;
        levels.buttons = Buttons("LevelButtons");
        levels.gangsterSelection = cars.gameObject;
        levels.Loading = new GameObject("Loading");
        levels.Loading.AddComponent<CanvasGroup>().alpha = 0;

        rateUs.rateUSDialog = Hidden("RateUsDialog");
    }

    static void Level()
    {
        var hud = new GameObject("HUD");
        hud.AddComponent<GameController>();
        hud.AddComponent<Timer>();
        new GameObject("TimerText").AddComponent<Text>();
        new GameObject("RCCMainCamera").AddComponent<GameOver>().gameOverPanel = Hidden("GameOverPanel");

        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Collider>();
        player.AddComponent<vCharacter>().currentHealth = 60;

        var perk = At("TimePerk", 0, 0, 30).AddComponent<TimePerk>();
        perk.gameObject.AddComponent<Collider>();
        perk.timeAddon = 10;
        perk.timeShow = new GameObject("TimePerkText").AddComponent<Text>();
        perk.effects = Hidden("TimeEffect").transform;

        var health = At("HealthItem", 0, 0, -30).AddComponent<vHealthItem>();
        health.gameObject.AddComponent<Collider>();
        health.value = 25;

        var helicopter = At("Helicopter", 0, 50, 0);
        helicopter.AddComponent<HelicopterController>();
        helicopter.AddComponent<HeliPath>().point = Points("HeliPoint", (0, 200), (200, 200), (200, 0), (0, 0));
        At("Soldier", 50, 0, -50).AddComponent<Soldier>().points = Points("SoldierPoint", (50, -100), (100, -100));
        At("Tank", -50, 0, -50).AddComponent<Tank>().points = Points("TankPoint", (-150, -50), (-150, -150));

        var radar = At("Radar", 0, 10, 0).AddComponent<Rotater>();
        radar.axis = new Vector3(0, 1, 0);
        radar.speed = 2;
        new GameObject("Sky").AddComponent<SkyboxRotation>();
        RenderSettings.skybox = new Material();
    }

    // A UI object with its script and the AudioSource that plays its clicks.
    static T Clickable<T>(string name, float x) where T : MonoBehaviour, new()
    {
        var panel = Panel(name, x, 0).gameObject;
        panel.AddComponent<AudioSource>();
        return panel.AddComponent<T>();
    }

    static RectTransform Panel(string name, float x, float y)
    {
        var panel = new GameObject(name).AddComponent<RectTransform>();
        panel.position = new Vector3(x, y, 0);
        return panel;
    }

    // A buttons panel, retracted below the screen at half size.
    static GameObject Buttons(string name)
    {
        var panel = Panel(name, 0, -64);
        panel.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        return panel.gameObject;
    }

    static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    static GameObject At(string name, float x, float y, float z)
    {
        var placed = new GameObject(name);
        placed.transform.position = new Vector3(x, y, z);
        return placed;
    }

    static Transform[] Points(string name, params (float x, float z)[] places) =>
        places.Select((p, i) => At(name + (i + 1), p.x, 0, p.z).transform).ToArray();
}
