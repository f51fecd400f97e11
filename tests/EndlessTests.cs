/*
 * Plays an endless run for a given number of 0.02 s frames, pauses and unpauses, then blocks
 * position 0 to lose the only rocket and checks the saved score, attempt count and unlock flag.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndlessTests : SceneTest
{
    [Theory]
    [InlineData(20, 0)]
    [InlineData(10001, 1)]
    public void EndlessCountsFramesUntilTheLastRocketIsLost(int frames, int unlocked)
    {
        var rocket = Add<PlayerEndless>("Rocket");
        LittleRocket(rocket.transform, 0);
        var score = Add<Text>("Score");
        score.gameObject.AddComponent<ScoreEndless>().Lvl = 1;
        Add<HighScoreEndless>().loadlevel = 1;
        var note = Add<Text>("HighScoreNotifier");
        note.gameObject.AddComponent<HighScoreNotifierEndless>();
        var pause = Add<Pause>();
        for (int i = 0; i < frames; i++) Engine.Frame(0.02f);
        pause.PauseGame();
        Run(1, 0.02f);
        pause.PauseGame();
        // The paused second adds nothing, so the text shows exactly the frame count.
        Assert.Equal(frames + " <color=red></color> ", score.text);
        Assert.False(score.enabled || note.enabled);
        Block(0, 0);
        Run(1, 0.02f);
        Assert.True(PlayerEndless.IsDead);
        Assert.True(score.enabled);
        Assert.True(note.enabled);
        // One more frame counts before the loss, so the record is frames + 1: 21 does not unlock
        // HSuccess1, 10002 does.
        Assert.Equal(frames + 1, PlayerPrefs.GetInt("Endless-1", 0));
        Assert.Equal(" <color=red>HIGHSCORE</color> ", note.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Tentatives", 0));
        Assert.Equal(unlocked, PlayerPrefs.GetInt("HSuccess1", 0));
    }
}
