using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from the stand-in's reset and the game's statics as a fresh start leaves them.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        foreach (Type type in typeof(Player).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
    }

    protected static T Add<T>(string name = "Object") where T : Component, new() => new GameObject(name).AddComponent<T>();

    // An object that plays animations, such as the fader.
    protected static GameObject Animated(string name = "Fader") => Add<Animation>(name).gameObject;

    protected static bool Played(GameObject animated, string clip) => animated.GetComponent<Animation>().IsPlaying(clip);

    // A little rocket under the Rocket: one life, lost when it meets an obstacle.
    protected static LittleRocksCollision LittleRocket(Transform rocket, float y)
    {
        var little = Add<LittleRocksCollision>("LittleRocket");
        little.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        little.ExplosionSFX = new GameObject("Explosion");
        little.transform.parent = rocket;
        little.transform.localPosition = new Vector3(0, y, 0);
        return little;
    }

    protected static GameObject Block(float x, float y)
    {
        var block = new GameObject("Asteroid") { tag = "Obstacles" };
        block.AddComponent<BoxCollider2D>();
        block.transform.position = new Vector3(x, y, 0);
        return block;
    }

    protected static void Run(float seconds, float step = 0.05f)
    {
        for (float t = 0; t < seconds - 1e-4f; t += step) Engine.Frame(step);
    }
}
