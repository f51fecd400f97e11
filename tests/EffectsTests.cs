/*
 * Builds small scenes around the effect scripts, steps them with Run and Engine.Frame, and checks
 * their state at set moments. The first test keeps one scene and one clock throughout, so each
 * later expectation rests on the time already run: 0.6 s, one 0.05 s frame, then 0.5, 2 and 7 more
 * seconds.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Effects;
using Xunit;

public class EffectsTests : SceneTest
{
    [Fact]
    public void BackgroundsAndSmallEffectsFollowTime()
    {
        var menu = Add<Camera>("MenuCamera");
        menu.gameObject.AddComponent<MenuColorPingPong>();
        var sky = Add<Camera>("SkyCamera");
        sky.gameObject.AddComponent<SkyColor>();
        RenderSettings.skybox = new Material();
        Add<SkyboxColor>();
        var strobe = Add<SpriteRenderer>("Strobe");
        strobe.gameObject.AddComponent<SpriteStrobe>();
        var main = Add<Camera>("Main Camera");
        main.gameObject.tag = "MainCamera";
        var layer = new GameObject("Layer");
        layer.transform.position = new Vector3(0, 0, -2);
        Add<Parallaxing>().backgrounds = new[] { layer.transform };
        var trail = Add<MoveTrail>();
        (trail.Up, trail.Deco, trail.Down) = (new GameObject("Up"), new GameObject("Deco"), new GameObject("Down"));
        var launch = Add<LaunchAudioSource>();
        var sound = launch.gameObject.AddComponent<AudioSource>();
        // 44100 * 10 samples of one channel at 44100 Hz make a ten-second clip.
        sound.clip = AudioClip.Create("Launch", 44100 * 10, 1, 44100, false);
        // A trigger on the diminisher plus a collider named Rocket give the trail collision that
        // the captured log must report.
        Add<TrailDiminuer>().gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        Add<BoxCollider2D>("Rocket");
        TextWriter console = Console.Out;
        var log = new StringWriter();
        // The stub's Debug.Log writes to Console, so swapping Console.Out captures it; the finally
        // restores the real writer even if Run throws, so later tests don't log into this
        // StringWriter.
        Console.SetOut(log);
        try
        {
            Run(0.6f);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("TRAIL COLLISION", log.ToString());
        Assert.Equal(0.6f, menu.backgroundColor.g, 2);
        Assert.Equal(0.4f, sky.backgroundColor.b, 2);
        Assert.Equal(Color.red, strobe.color);
        float moved = trail.Up.transform.position.y;
        // Only the size of the move, 2, is fixed, not its sign; the other two trail parts must sit
        // at the same height.
        Assert.Equal(2, Math.Abs(moved));
        Assert.Equal(new[] { moved, moved }, new[] { trail.Deco.transform.position.y, trail.Down.transform.position.y });
        main.transform.position = new Vector3(1, 0, 0);
        Engine.Frame(0.05f);
        // Moving the main camera to x = 1 before one 0.05 s frame must shift the layer at z = -2
        // by -0.1 in x.
        Assert.Equal(-0.1f, layer.transform.position.x, 3);
        Run(0.5f);
        Assert.Equal(Color.blue, strobe.color);
        Assert.False(sound.isPlaying);
        Assert.Equal(1, RenderSettings.skybox.GetFloat("_Exposure"));
        Run(2);
        Assert.True(sound.isPlaying);
        Run(7);
        Assert.Equal(8, RenderSettings.skybox.GetFloat("_Exposure"));
        // By now the trail part may be at 0 or 4 away, so either is accepted.
        Assert.Contains(Math.Abs(trail.Up.transform.position.y), new[] { 0f, 4f });
    }

    [Fact]
    public void LinesRiseWithTheLoudnessOfTheMusic()
    {
        var music = Add<AudioSource>("Music");
        music.clip = AudioClip.Create("Track", 44100, 1, 44100, false);
        // One second of constant 0.02 samples gives a steady loudness; nothing moves until Play.
        music.clip.SetData(Enumerable.Repeat(0.02f, 44100).ToArray(), 0);
        var line = Add<LineVisualizer>();
        var up = Add<LineVisualizerRandomUp>();
        var down = Add<LineVisualizerRandomDown>();
        down.LineUp = up.gameObject;
        var high = Add<LineVisualizerRandomDown>();
        high.LineUp = new GameObject("HighLine");
        high.LineUp.transform.position = new Vector3(0, 20, 0);
        Engine.Frame(0.05f);
        Assert.Equal(0f, line.transform.localPosition.y);
        music.Play();
        Engine.Frame(0.05f);
        Assert.Equal(1f, line.transform.localPosition.y, 3);
        Assert.Equal(1f, up.transform.localPosition.y, 3);
        // The Down line linked to the Up line ends at -4, but one linked to a line at y = 20 ends
        // at 1.
        Assert.Equal(-4f, down.transform.localPosition.y, 3);
        Assert.Equal(1f, high.transform.localPosition.y, 3);
    }

    [Fact]
    public void FireFlickersUntilPutOutAndTheExplosionPushesNearBodies()
    {
        var light = Add<Light>("Fire");
        var fire = light.gameObject.AddComponent<FireLight>();
        var smoke = Add<ExtinguishableParticleSystem>("Smoke");
        var puff = Add<ParticleSystem>("Puff");
        puff.transform.parent = smoke.transform;
        var blast = Add<ParticleSystemMultiplier>("Blast");
        blast.multiplier = 2;
        blast.gameObject.AddComponent<ExplosionPhysicsForce>();
        Rigidbody Body(float x)
        {
            var body = Add<Rigidbody>("Body");
            body.gameObject.AddComponent<SphereCollider>();
            body.transform.position = new Vector3(x, 0, 0);
            return body;
        }
        Rigidbody near = Body(5), far = Body(25);
        // Ten 0.1 s frames of flicker must give more than one value, all within 0 to 2.
        var seen = Enumerable.Range(0, 10).Select(i => { Engine.Frame(0.1f); return light.intensity; }).ToList();
        Assert.True(seen.Distinct().Count() > 1);
        Assert.All(seen, i => Assert.InRange(i, 0f, 2f));
        fire.Extinguish();
        smoke.Extinguish();
        Run(1);
        // Once put out, the intensity stays at its last value, and the child Puff stops emitting
        // with its parent smoke.
        Assert.Equal(seen.Last(), light.intensity);
        Assert.False(light.enabled || puff.enableEmission);
        // Only the body at x = 5 gets a push toward +x; the one at 25 stays still.
        Assert.True(near.velocity.x > 0);
        Assert.Equal(0, far.velocity.x);
    }
}
