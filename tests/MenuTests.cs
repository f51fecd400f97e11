/*
 * Checks the menu scripts: label language, camera swaps on button presses, the level and endless
 * pickers, launching a level, stats and achievement texts, defaults with nothing saved, smoke
 * choice, vibration and the splash screen. The pickers keep their place in static counters that
 * tests set and read directly, and saved values go through PlayerPrefs keys built from level
 * numbers.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    // Gives every Text field of a script a label of its own, as the inspector does.
    static void Labels(MonoBehaviour script)
    {
        // Fills each public Text field with a new Text named after the field, so scripts have
        // somewhere to write and the asserts can read back.
        foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Text))) field.SetValue(script, Add<Text>(field.Name));
    }

    [Theory]
    [InlineData("fr-FR", "JOUER", "Recommencer votre voyage")]
    [InlineData("en-US", "PLAY", "Click here to retry your trip")]
    public void LabelsFollowTheSystemLanguage(string culture, string play, string retry)
    {
        // Labels are expected to follow this culture.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        var menu = Add<LanguageMenu>();
        Labels(menu);
        var levels = Add<LanguageLevels>();
        Labels(levels);
        Engine.Frame(0.05f);
        Assert.Equal(play, menu.but2.text);
        Assert.Equal(retry, levels.but1.text);
    }

    [Fact]
    public void MenuButtonsSwapOneCameraForAnother()
    {
        GameObject from = new GameObject("From"), to = new GameObject("To");
        void Press(Action button, GameObject fader)
        {
            // Every press starts with From on and To off, so each button is checked from the same
            // state.
            from.SetActive(true);
            to.SetActive(false);
            button();
            Assert.False(from.activeSelf);
            Assert.True(to.activeSelf);
            Assert.True(fader == null || Played(fader, "FaderMenu"));
        }
        var play = Add<MenuPlayAnimation>();
        (play.CameraMenuPrincipal, play.CameraMenuMusic, play.Fader) = (from, to, Animated());
        Press(play.Play, play.Fader);
        var endless = Add<MenuEndlessBouton>();
        (endless.CameraMenuPrincipal, endless.CameraEndless, endless.Fader) = (from, to, Animated());
        Press(endless.Endless, endless.Fader);
        var soon = Add<OpenSoonNotice>();
        (soon.CameraMenuPrincipal, soon.CameraMenuSoon, soon.Fader) = (from, to, Animated());
        Press(soon.Soon, soon.Fader);
        var options = Add<OptionsOpener>();
        (options.CameraMain, options.CameraOptions) = (from, to);
        // The options opener has no fader, so null skips the fade check.
        Press(options.Open, null);
        var success = Add<SucessActivator>();
        (success.CameraMain, success.CameraSucess, success.Fader) = (from, to, Animated());
        Press(success.Success, success.Fader);
        var stats = Add<StatsBack>();
        (stats.CameraStats, stats.CameraMain, stats.Fader) = (from, to, Animated());
        Press(stats.StatBack, stats.Fader);
    }

    [Fact]
    public void LevelPickerShowsTheChosenTrackAndItsBest()
    {
        var right = Add<RightArrow>();
        var left = Add<LeftArrow>();
        right.Fader = left.Fader = Animated();
        right.MyMusicCamera = new GameObject("MusicCamera");
        right.MyMusicCamera.transform.position = new Vector3(7, 0, 0);
        var panels = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            panels[i] = new GameObject("Music" + (i + 1));
            panels[i].transform.position = new Vector3(0, i, i);
            // Reflection puts each panel in the RightArrow field of the same name, Music1 to
            // Music6.
            typeof(RightArrow).GetField(panels[i].name).SetValue(right, panels[i]);
        }
        var best = Add<Text>("Best");
        best.gameObject.AddComponent<GetTheHighScore>();
        PlayerPrefs.SetInt("Level6", 42);
        Engine.Frame(0.05f);
        for (int i = 0; i < 5; i++) right.Right();
        Engine.Frame(0.05f);
        // Five presses go from panel 1 to panel 6: only it stays active, and it takes the music
        // camera's x of 7 while keeping y and z of 5.
        Assert.Equal(5, RightArrow.Counter);
        Assert.True(Played(right.Fader, "FaderMenu"));
        Assert.Equal(new[] { false, false, false, false, false, true }, panels.Select(p => p.activeSelf));
        Assert.Equal(new Vector3(7, 5, 5), panels[5].transform.position);
        // Counter 5 reads the key Level6, so the best shown is the 42 saved there.
        Assert.Equal("42 <color=red>%</color> ", best.text);
        for (int i = 0; i < 5; i++) left.Left();
        Engine.Frame(0.05f);
        Assert.Equal(0, RightArrow.Counter);
        Assert.Equal(new[] { true, false, false, false, false, false }, panels.Select(p => p.activeSelf));
    }

    [Fact]
    public void ArrowsStopAtTheEndsWithoutFading()
    {
        GameObject fader = Animated();
        var left = Add<LeftArrow>();
        var leftEndless = Add<LeftArrowEndless>();
        left.Fader = leftEndless.Fader = fader;
        left.Left();
        leftEndless.Left();
        Assert.Equal(0, RightArrow.Counter);
        Assert.Equal(0, RightArrowEndless.Counter);
        // The counters are static, so setting them here puts the next arrows at the far ends.
        RightArrow.Counter = 5;
        RightArrowEndless.Counter = 1;
        var right = Add<RightArrow>();
        var rightEndless = Add<RightArrowEndless>();
        right.Fader = rightEndless.Fader = fader;
        right.Right();
        rightEndless.Right();
        // At the ends a press neither moves the counter (0 on the left, 5 and 1 on the right) nor
        // plays the fade.
        Assert.Equal(5, RightArrow.Counter);
        Assert.Equal(1, RightArrowEndless.Counter);
        Assert.False(Played(fader, "FaderMenu"));
    }

    [Fact]
    public void LaunchFadesTheMusicAndLoadsTheChosenLevel()
    {
        var launcher = Add<LevelLauncher>();
        launcher.Fader = Animated();
        var music = Add<AudioSource>("Music");
        launcher.MyAudio = music.gameObject;
        launcher.CameraLoading = new GameObject("CameraLoading");
        launcher.CameraLoading.SetActive(false);
        // Counter 2 is the third level, so the scene loaded is Level 3.
        RightArrow.Counter = 2;
        launcher.LaunchThatLevel();
        Assert.True(launcher.CameraLoading.activeSelf);
        Run(0.15f, 0.01f);
        // With 0.01 s steps the music is below 0.1 by 0.15 s, and the level loads only between
        // 0.15 s and 0.25 s.
        Assert.True(music.volume < 0.1f);
        Assert.Null(Application.loadedLevelName);
        Run(0.1f, 0.01f);
        Assert.Equal("Level 3", Application.loadedLevelName);
    }

    [Fact]
    public void EndlessPickerShowsOneOfTwoTracks()
    {
        var right = Add<RightArrowEndless>();
        var left = Add<LeftArrowEndless>();
        right.Fader = left.Fader = Animated();
        right.MyMusicCamera = new GameObject("MusicCamera");
        right.Music1 = new GameObject("Music1");
        right.Music2 = new GameObject("Music2");
        right.Right();
        Engine.Frame(0.05f);
        // One press right shows the second of the two endless tracks.
        Assert.Equal(1, RightArrowEndless.Counter);
        Assert.False(right.Music1.activeSelf);
        Assert.True(right.Music2.activeSelf);
        left.Left();
        Engine.Frame(0.05f);
        Assert.True(right.Music1.activeSelf);
        Assert.False(right.Music2.activeSelf);
    }

    [Fact]
    public void StatsShowTheSavedScores()
    {
        PlayerPrefs.SetInt("Level3", 70);
        PlayerPrefs.SetInt("Endless-2", 1234);
        var level = Add<Text>();
        level.gameObject.AddComponent<StatsUpdater>().LevelNumber = 3;
        var endless = Add<Text>();
        // LevelNumber 1 reads Endless-2, one higher, while the level updater reads Level3 for
        // LevelNumber 3.
        endless.gameObject.AddComponent<StatsUpdaterEndless>().LevelNumber = 1;
        Engine.Frame(0.05f);
        Assert.Equal("Level 3 = 70 <color=red>%</color> ", level.text);
        Assert.Equal("Highscore : 1234 <color=red></color> ", endless.text);
    }

    [Fact]
    public void NothingSavedGivesTheDefaults()
    {
        Score.MyScore = 12;
        var level = Add<Text>();
        level.gameObject.AddComponent<StatsUpdater>().LevelNumber = 1;
        var endless = Add<Text>();
        endless.gameObject.AddComponent<StatsUpdaterEndless>().LevelNumber = 0;
        var best = Add<Text>();
        best.gameObject.AddComponent<GetTheHighScore>();
        Add<VibreurToogle>();
        var rocket = new GameObject("Rocket");
        var smoke = Add<SmokeLoader>();
        (smoke.SmokeBlue, smoke.SmokeRed, smoke.SmokeGreen) = (new GameObject("SmokeBlue"), new GameObject("SmokeRed"), new GameObject("SmokeGreen"));
        Engine.Frame(0.05f);
        // With nothing saved the level line still shows 12, the in-memory Score.MyScore, while the
        // others fall back to 0, vibration is on and the blue smoke hangs under the Rocket object.
        Assert.Equal("Level 1 = 12 <color=red>%</color> ", level.text);
        Assert.Equal("Highscore : 0 <color=red></color> ", endless.text);
        Assert.Equal("0 <color=red>%</color> ", best.text);
        Assert.True(VibreurToogle.Vibreur);
        Assert.Equal(rocket.transform, GameObject.Find("SmokeBlue(Clone)").transform.parent);
    }

    [Theory]
    [InlineData("fr-FR", "<color=green>Vous avez deverouillé le succès du niveau 3 !</color>", "<color=red>Terminer le niveau Dryness</color>", "<color=green>Vous avez deverouillé le succès du mode Asteroide !</color>", "<color=red>Atteindre 10 000 en mode Fuel</color>")]
    [InlineData("en-US", "<color=green>You have unlocked the success of the level 3 !</color>", "<color=red>Finish the level Dryness</color>", "<color=green>You have unlocked the success of the Asteroid mod !</color>", "<color=red>Reach 10 000 in fuel mod</color>")]
    public void AchievementsShowUnlockedGoalsInGreen(string culture, string level3, string level2, string asteroid, string fuel)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        // Only Success3 and HSuccess1 are set, so those goals turn green and the other two stay
        // red.
        PlayerPrefs.SetInt("Success3", 1);
        PlayerPrefs.SetInt("HSuccess1", 1);
        var menu = Add<SuccessMenu>();
        Labels(menu);
        Engine.Frame(0.05f);
        Assert.Equal(level3, menu.Success3.text);
        Assert.Equal(level2, menu.Success2.text);
        Assert.Equal(asteroid, menu.HSuccess1.text);
        Assert.Equal(fuel, menu.HSuccess2.text);
    }

    [Fact]
    public void ChosenSmokeFollowsTheRocketInALevel()
    {
        Add<Smoke2>().ChooseCharacter();
        Add<SmokeChooser>().ThisCharacter();
        Assert.Equal(2, PlayerPrefs.GetInt("Smoke", 0));
        // The next start of the game
        SmokeChooser.SmokeNumber = 0;
        Application.LoadLevel("Level 1");
        var rocket = new GameObject("Rocket");
        var smoke = Add<SmokeLoader>();
        (smoke.SmokeBlue, smoke.SmokeRed, smoke.SmokeGreen) = (new GameObject("SmokeBlue"), new GameObject("SmokeRed"), new GameObject("SmokeGreen"));
        Engine.Frame(0.05f);
        Transform trail = GameObject.Find("SmokeRed(Clone)").transform;
        Assert.Equal(rocket.transform, trail.parent);
        // The saved 2 gives the red smoke, placed under the rocket at x = -12.
        Assert.Equal(new Vector3(-12, 0, 0), trail.position);
    }

    [Fact]
    public void VibrateOptionShakesTheDeviceWhenARocketIsLost()
    {
        var option = Add<VibreurToogle>();
        var rocket = new GameObject("Rocket");
        LittleRocket(rocket.transform, 0);
        Engine.Frame(0.05f);
        Block(0, 0);
        Engine.Frame(0.05f);
        Assert.Equal(1, Handheld.vibrations);
        option.Toogle();
        Assert.Equal(0, PlayerPrefs.GetInt("VibreurToogle", 1));
        LittleRocket(rocket.transform, 5);
        Block(0, 5);
        Engine.Frame(0.05f);
        // The first loss vibrated once; after Toogle saves 0, the second loss leaves the count at
        // 1.
        Assert.Equal(1, Handheld.vibrations);
    }

    [Fact]
    public void SplashPlaysThenLoadsTheMenu()
    {
        var splash = Add<TutoLoader>();
        var audio = splash.gameObject.AddComponent<AudioSource>();
        (splash.Tuto, splash.panelBadApps, splash.Sound) = (Animated("Tuto"), Animated("BadApps"), AudioClip.Create("Splash", 1, 1, 44100, false));
        splash.InputTouch();
        Assert.True(Played(splash.Tuto, "FadingTuto") && Played(splash.panelBadApps, "BadApps"));
        Engine.Frame(0.05f);
        // The splash sound plays once, on the first frame after the touch.
        Assert.Equal(new[] { splash.Sound }, audio.oneShots);
        Run(2.4f);
        Assert.Null(Application.loadedLevelName);
        Run(0.2f);
        // The menu loads between 2.45 s and 2.65 s after the touch.
        Assert.Equal("Menu Principal", Application.loadedLevelName);
    }
}
