using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job played through the example's scenes and commands, as a player would.
public class JobTests
{
    static void Start(string scene = "MainMenu") { Game.Start(scene); Host.Log.Clear(); }
    static void Play(params string[] commands) { foreach (var command in commands) Game.Run(command); }
    static bool Saw(string line) => Host.Log.Contains(line);

    [Fact]
    public void MainMenuStartsTheLevelWithLoadingScreenAndAd()
    {
        Start();
        Play("click LoadLevel.LoaderLevel Level", "wait 1");
        Assert.Equal(new[] { "LoadingScreen shown", "slider LoadingScreen 0", "video ad shown", "sound MusikMenu stops" }, Host.Log.Take(4));
        Assert.True(Saw("slider LoadingScreen 1") && Saw("scene Level loaded"));
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
    }
}
