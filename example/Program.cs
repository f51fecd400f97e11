// Does the engine's part for one level, as its scene would: builds the level's objects from the
// game's own scripts, runs the stand-in's player loop until the level is won or lost, and prints
// what the player sees and what is saved.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static void Main()
    {
        var rocket = Add<Player>("Rocket");
        rocket.gameObject.AddComponent<Rigidbody2D>();
        var camera = Add<Camera>("Main Camera");
        camera.gameObject.tag = "MainCamera";
        camera.transform.parent = rocket.transform;
        var explosion = new GameObject("Explosion");
        for (int y = -1; y <= 1; y++)
        {
            var little = Add<LittleRocksCollision>("LittleRocket");
            little.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            little.ExplosionSFX = explosion;
            little.transform.parent = rocket.transform;
            little.transform.localPosition = new Vector3(0, y * 1.5f, 0);
        }

        var speed = Add<SpeedChanger>("SpeedChanger");
        speed.MagnitudePhase1 = 5;
        speed.EndPhase1 = 5;
        speed.EndMagnitudePhase1 = 8;
        speed.StartPhase2 = 1000;

        var score = Add<Text>("Score");
        score.gameObject.AddComponent<Score>().MusicSize = 12;
        var life = Add<Text>("Life");
        life.gameObject.AddComponent<AudioSource>();
        life.gameObject.AddComponent<Life>().AlertSound = AudioClip.Create("Siren", 1, 1, 44100, false);
        Add<HighScore>("HighScore").loadlevel = 1;
        var record = Add<Text>("HighScoreNotifier");
        record.gameObject.AddComponent<HighScoreNotifier>();
        Add<SuccessSaver>("SuccessSaver").Mlvl = 1;

        var win = Add<WinDetect>("WinDetect");
        win.gameObject.AddComponent<Text>();
        win.gameObject.AddComponent<AudioSource>();
        win.WinSound = AudioClip.Create("Win", 1, 1, 44100, false);
        win.Fader = Add<Animation>("Fader").gameObject;
        win.BoutonMenu = Add<Animation>("BoutonMenu").gameObject;
        win.BoutonShare = Add<Animation>("BoutonShare").gameObject;
        win.CameraWin = Add<Camera>("Win Camera").gameObject;
        win.CameraWin.SetActive(false);
        win.MyAudio = new GameObject("Music");
        win.MyMainCamera = camera.gameObject;
        win.Rocket = rocket.gameObject;

        // Two obstacles in the way of the top and bottom little rockets
        foreach (var (y, distance) in new[] { (1.5f, 50f), (-1.5f, 70f) })
        {
            var obstacle = Add<Obstacle>("Asteroid");
            obstacle.gameObject.tag = "Obstacles";
            obstacle.gameObject.AddComponent<BoxCollider2D>();
            obstacle.gameObject.AddComponent<Rigidbody2D>();
            obstacle.transform.position = new Vector3(100, y, 0);
            obstacle.range = 0;
            obstacle.MinDistanceFromPlayer = distance;
        }

        const float step = 0.02f;
        float end = float.MaxValue;
        for (int frame = 1; Time.time < end; frame++)
        {
            Engine.Frame(step);
            if (frame % 50 == 0) Console.WriteLine($"[{Time.time,5:0.0} s] score {score.text}| {life.text} {record.text}");
            // Once the level is won or lost, let the end of the run play out
            if ((WinDetect.Finish || Player.IsDead) && end == float.MaxValue) end = Time.time + 2f;
        }
        Console.WriteLine(WinDetect.Finish ? "Level won" : "Level lost");
        foreach (string key in new[] { "Level1", "Success1", "TentativesLevels" }) Console.WriteLine($"{key} = {PlayerPrefs.GetInt(key, 0)}");
    }
}
