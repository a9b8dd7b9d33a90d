// The game's state shared between its scenes.
public static class GameUtility
{
  public static bool IsGameOver;
  public static bool IsLevelPassed;
  public static int level_coins;
}
