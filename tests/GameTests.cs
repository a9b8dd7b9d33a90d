/*
 * Each call runs the example as a separate process, so saved prefs and static game state start
 * fresh each time. The tests then check the lines it prints: log and open lines from scripts, a
 * state line after each command, and one more each time a scene is built.
 */
using System.Diagnostics;
using Xunit;

public class GameTests
{
  // Runs the example as the README starts it; commands are split by ';'.
  static string[] Run(string commands)
  {
    var p = Process.Start(new ProcessStartInfo("dotnet", new[] { AppContext.BaseDirectory + "Example.dll" })
      { RedirectStandardInput = true, RedirectStandardOutput = true });
    p.StandardInput.Write(commands.Replace(';', '\n') + "\n");
    p.StandardInput.Close();
    // Empty entries are dropped, so the final newline adds no blank line.
    return p.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
  }

  [Fact]
  public void MainMenuLoadsTheAdFirstAndItsButtonsWork()
  {
    var run = Run("clickMoreApps;clickPlay");
    // The first two printed lines must be the ad calls.
    Assert.Equal(new[] { "ad: load", "ad: show banner True" }, run[..2]);
    Assert.Equal("open https://play.google.com/store/apps/developer?id=ExampleGameStudio", run[3]);
    Assert.Equal("scene 0, unlocked 0, coins 3000, loading True", run[5]);
    Assert.Equal("scene 1, unlocked 0, coins 3000, loading False, locks 9", run[^1]);
    Assert.Equal("scene 0, unlocked 0, coins 3000, loading False", Run("clickExit;clickPlay")[^1]);
  }

  [Fact]
  public void PickerShowsUnlockedLevelsAndOpensThem()
  {
    var run = Run("load 3;enter car;wait 2;load 1;clickLevel10;load 1;clickBack");
    Assert.Contains(run, line => line.StartsWith("scene 12,"));
    Assert.Equal(new[] { "scene 1, unlocked 1, coins 3300, loading True, locks 8", "&&***** levels1",
      "scene 1, unlocked 1, coins 3300, loading False, locks 8" }, run[^3..]);
  }

  [Fact]
  public void CarPaysOnceAtTheFinishAndLeaves()
  {
    var run = Run("load 3;enter cone;enter car;enter car;wait 2;wait 1.5");
    // The second enter car must leave the state line unchanged.
    Assert.Equal(run[^5], run[^4]);
    Assert.Equal("scene 3, unlocked 1, coins 3300, passed True, car True, second camera False, camera script False, listener False, spin 1 100", run[^2]);
    Assert.Contains("car False", run[^1]);
  }

  [Fact]
  public void OnlyTheHighestUnlockedLevelUnlocksAnotherUpToFourAndEachPays300()
  {
    // Level 4 pays 300 with nothing unlocked yet, but unlocks nothing.
    Assert.StartsWith("scene 4, unlocked 0, coins 3300,", Run("load 4;enter car;wait 2")[^1]);
    // Levels 3 to 7 in turn: five passes of 300 each take coins from 3000 to 4500.
    var levels = string.Concat(Enumerable.Range(3, 5).Select(n => $"load {n};enter car;wait 2;"));
    Assert.StartsWith("scene 7, unlocked 4, coins 4500,", Run(levels)[^1]);
  }

  [Fact]
  public void CameraButtonShowsTheSecondCameraWhileHeld()
  {
    var run = Run("load 3;press;release");
    Assert.Contains("second camera True", run[^2]);
    Assert.Contains("second camera False", run[^1]);
  }

  [Fact]
  public void SpinnersTurn()
  {
    // Eight frames of 0.5 s after the scene's zero-length first frame.
    Assert.EndsWith("spin 2 200", Run("load 3;wait 4")[^1]);
  }
}
