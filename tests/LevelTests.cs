/*
 * Checks the level scripts: flight and lives, obstacles and death, the laser, high scores,
 * winning, returning to the menu, sharing and pausing. Scenes are built with SceneTest helpers and
 * advanced with Run or Engine.Frame, and static flags such as Player.IsDead, FireShot.LaserReady
 * and WinDetect.Finish are read and set directly.
 */
using System;
using System.Web;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    /// <summary>
    /// A Player with a Rigidbody2D on the same object; the tests that fly or crash a rocket start
    /// from it.
    /// </summary>
    static Player Rocket()
    {
        var rocket = Add<Player>("Rocket");
        rocket.gameObject.AddComponent<Rigidbody2D>();
        return rocket;
    }

    [Fact]
    public void RocketFliesAndLosesALifeAtEachObstacleUntilDead()
    {
        var rocket = Rocket();
        // Two little rockets, at 1 and 0, give the starting 2 lives; Block then hits them one at a
        // time.
        var littles = new[] { LittleRocket(rocket.transform, 1), LittleRocket(rocket.transform, 0) };
        var speed = Add<SpeedChanger>();
        (speed.StartPhase1, speed.MagnitudePhase1, speed.EndPhase1, speed.StartPhase2) = (1, 10, 1, 100);
        var score = Add<Text>("Score");
        // The expected texts fit a score of elapsed seconds as a percentage of MusicSize: 3.1 s of
        // 100 shows 3, and death soon after 4.1 s shows 4.
        score.gameObject.AddComponent<Score>().MusicSize = 100;
        var life = Add<Life>("Life");
        var lifeText = life.gameObject.AddComponent<Text>();
        var siren = life.gameObject.AddComponent<AudioSource>();
        life.AlertSound = AudioClip.Create("Siren", 1, 1, 44100, false);
        Run(3.1f);
        Assert.Equal(10, rocket.transform.position.x, 1);
        Assert.Equal("3 <color=red>%</color> ", score.text);
        Assert.False(score.enabled);
        Assert.Equal("<color=red>LIFE</color>  :  2", lifeText.text);
        Block(10, 1);
        Run(1);
        Assert.Equal("<color=red>LIFE</color>  :  1", lifeText.text);
        Assert.False(Player.IsDead);
        Block(10, 0);
        Run(3);
        Assert.True(Player.IsDead);
        Assert.True(score.enabled);
        Assert.Equal("4 <color=red>%</color> ", score.text);
        Assert.Equal(1, PlayerPrefs.GetInt("TentativesLevels", 0));
        // Over both losses the alert clip plays only once.
        Assert.Single(siren.oneShots);
    }

    [Fact]
    public void ObstaclesComeFromTheRightAndClearAtDeath()
    {
        var camera = Add<Camera>("Main Camera");
        camera.gameObject.tag = "MainCamera";
        camera.transform.position = new Vector3(10, 0, 0);
        var stop = Add<StopGeneration>();
        stop.MainCamera = camera.gameObject;
        var little = LittleRocket(Rocket().transform, 0);
        var obstacle = Block(100, 0).AddComponent<Obstacle>();
        obstacle.range = 0;
        obstacle.gameObject.AddComponent<Rigidbody2D>();
        GameObject other = Block(0, 30);
        Engine.Frame(0.05f);
        // One frame puts the obstacle at 60, which is 50 right of the camera at x = 10.
        Assert.Equal(new Vector3(60, 0, 0), obstacle.transform.position);
        Run(14.7f);
        // The obstacle reaches the little rocket between 14.7 s and 14.9 s of running, destroying
        // it and spawning an explosion clone.
        Assert.False(little == null);
        Run(0.2f);
        Assert.True(little == null);
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));
        Run(0.1f);
        Assert.True(Player.IsDead);
        // Death clears every obstacle, including the one that never touched the rocket, but the
        // camera stays on for 2 more seconds.
        Assert.True(obstacle == null && other == null);
        Assert.True(camera.gameObject.activeSelf);
        Run(2);
        Assert.False(camera.gameObject.activeSelf);
    }

    [Fact]
    public void ReadyLaserDestroysTheFirstObstacleInRange()
    {
        var laser = Add<LaserForward>("Laser");
        laser.laserStart = Add<Renderer>("LaserStart").gameObject;
        laser.laserStart.GetComponent<Renderer>().bounds = new Bounds { size = new Vector3(1, 1, 1) };
        (laser.laserMiddle, laser.laserEnd, laser.CollisionSFX) = (new GameObject("LaserMiddle"), new GameObject("LaserEnd"), new GameObject("Sparks"));
        var fire = Add<FireShot>();
        (fire.Laser, fire.ReloadTime, fire.ShotTime) = (laser.gameObject, 2, 1);
        var alert = Add<LaserUi>();
        alert.RedAlert = Animated("RedAlert");
        GameObject near = Block(10, 0), beyond = Block(25, 0);
        Engine.Frame(0.05f);
        fire.Fire();
        // The first Fire comes before the 2 s reload, so the laser stays off and the alert waits
        // until readiness at about 2 s.
        Run(1.9f);
        Assert.False(laser.gameObject.activeSelf);
        Assert.False(Played(alert.RedAlert, "LaserStrobe"));
        Run(0.2f);
        Assert.True(FireShot.LaserReady);
        Assert.True(Played(alert.RedAlert, "LaserStrobe"));
        fire.Fire();
        Engine.Frame(0.05f);
        Assert.True(near == null);
        Assert.Equal(10, GameObject.Find("Sparks(Clone)").transform.position.x);
        // With the obstacle at 10 and a start piece 1 wide, the end sits at 9.5 and the middle is
        // stretched to 8.5.
        Assert.Equal(9.5f, GameObject.Find("LaserEnd(Clone)").transform.localPosition.x, 3);
        Assert.Equal(8.5f, GameObject.Find("LaserMiddle(Clone)").transform.localScale.x, 3);
        Run(1);
        // After the 1 s shot only the first obstacle in range is gone; the one at 25 remains, and
        // the laser is off and unready again.
        Assert.False(beyond == null);
        Assert.False(laser.gameObject.activeSelf);
        Assert.False(FireShot.LaserReady);
    }

    [Fact]
    public void BeatenBestShowsHighscoreAndIsSavedOncePerRecord()
    {
        PlayerPrefs.SetInt("Level2", 30);
        Add<HighScore>().loadlevel = 2;
        var note = Add<Text>();
        note.gameObject.AddComponent<HighScoreNotifier>();
        Score.MyScore = 20;
        Engine.Frame(0.05f);
        HighScore.Save();
        // 20 does not beat the stored 30: no notice, and Save keeps 30.
        Assert.Equal("", note.text);
        Assert.Equal(30, PlayerPrefs.GetInt("Level2", 0));
        Score.MyScore = 40;
        Engine.Frame(0.05f);
        Assert.Equal(" <color=red>HIGHSCORE</color> ", note.text);
        HighScore.Save();
        Assert.Equal(40, PlayerPrefs.GetInt("Level2", 0));
        PlayerPrefs.SetInt("Level2", 0);
        HighScore.Save();
        // Once the record of 40 is saved, a second Save writes nothing, so the 0 set directly
        // stays.
        Assert.Equal(0, PlayerPrefs.GetInt("Level2", 0));
    }

    [Fact]
    public void FullTrackWinsOnce()
    {
        var rocket = Rocket();
        LittleRocket(rocket.transform, 0);
        Add<Text>("Score").gameObject.AddComponent<Score>().MusicSize = 2;
        Add<HighScore>().loadlevel = 4;
        Add<SuccessSaver>().Mlvl = 4;
        var win = Add<WinDetect>();
        win.gameObject.AddComponent<Text>();
        var sound = win.gameObject.AddComponent<AudioSource>();
        (win.Fader, win.BoutonMenu, win.BoutonShare) = (Animated(), Animated("Menu"), Animated("Share"));
        (win.MyMainCamera, win.CameraWin, win.MyAudio, win.Rocket) = (new GameObject("Main Camera"), new GameObject("Win Camera"), new GameObject("Music"), rocket.gameObject);
        win.CameraWin.SetActive(false);
        win.WinSound = AudioClip.Create("Win", 1, 1, 44100, false);
        var count = Add<Text>("WinText");
        count.gameObject.AddComponent<WinText>();
        // With MusicSize 2 the track ends at 2 s, so 2.1 s is enough to finish, save 100 and set
        // the success flag.
        Run(2.1f);
        Assert.True(WinDetect.Finish);
        Assert.True(Played(win.Fader, "FaderMenu"));
        Assert.Equal(100, PlayerPrefs.GetInt("Level4", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("Success4", 0));
        Assert.True(win.MyMainCamera.activeSelf);
        // Half a second later the win camera replaces the main one and the music and rocket turn
        // off; the buttons animate half a second after that.
        Run(0.5f);
        Assert.True(win.CameraWin.activeSelf);
        Assert.False(win.MyMainCamera.activeSelf || win.MyAudio.activeSelf || rocket.gameObject.activeSelf);
        Run(0.5f);
        Assert.True(Played(win.BoutonMenu, "Win-MenuBouton") && Played(win.BoutonShare, "Win-Sharebouton"));
        Run(7);
        // Seven more seconds still give one win sound and no change to the saved 100, while the
        // win text has counted up to 100 %.
        Assert.Single(sound.oneShots);
        Assert.Equal(100, PlayerPrefs.GetInt("Level4", 0));
        Assert.Equal("100<color=red>%</color> ", count.text);
    }

    [Fact]
    public void MenuButtonResetsTheRunAndLoadsTheMenu()
    {
        Add<HighScore>().loadlevel = 1;
        Add<HighScoreEndless>().loadlevel = 2;
        (Score.MyScore, ScoreEndless.MyScore) = (55, 900);
        Engine.Frame(0.05f);
        (Player.IsDead, PlayerEndless.IsDead, WinDetect.Finish) = (true, true, true);
        Add<Pause>().PauseGame();
        var back = Add<WinBoutonMenuLoad>();
        (back.Fader, back.CameraMain, back.CameraLoading) = (Animated(), new GameObject("Main Camera"), new GameObject("Loading"));
        back.LoadMenu();
        // LoadMenu undoes the earlier pause at once and saves both in-memory scores under their
        // level keys.
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Player.IsDead || PlayerEndless.IsDead || WinDetect.Finish);
        Assert.Equal(55, PlayerPrefs.GetInt("Level1", 0));
        Assert.Equal(900, PlayerPrefs.GetInt("Endless-2", 0));
        Run(0.4f);
        // The menu loads between 0.4 s and 0.6 s, and the pause flag stays set until then.
        Assert.True(Pause.isPaused);
        Run(0.2f);
        Assert.False(Pause.isPaused);
        Assert.Equal("Menu Principal", Application.loadedLevelName);
    }

    [Fact]
    public void ShareOpensTheFeedDialogWithEveryTextEscaped()
    {
        Add<ShareFacebook>().share();
        string url = Application.openedURL;
        Assert.StartsWith("http://www.facebook.com/dialog/feed?app_id=", url);
        Assert.DoesNotContain(" ", url);
        // ParseQueryString unescapes each value, so the checks compare plain text; the URL itself
        // must hold no raw spaces.
        var query = HttpUtility.ParseQueryString(new Uri(url).Query);
        Assert.Equal(7, query.Count);
        Assert.Equal("http://studio.example", query["link"]);
        Assert.Equal("J'ai fais un super score !", query["description"]);
    }

    [Fact]
    public void PauseStopsAndResumesTime()
    {
        var pause = Add<Pause>();
        pause.PauseGame();
        Assert.True(Pause.isPaused);
        Run(1);
        // The stub's Time.Advance adds seconds times timeScale to the clock, so 0 after a paused
        // second means PauseGame set the scale to 0.
        Assert.Equal(0f, Time.time);
        pause.PauseGame();
        Assert.False(Pause.isPaused);
        Run(1);
        Assert.Equal(1f, Time.time, 3);
    }
}
