/// <summary>
/// Current world, sub-world and level, kept in static fields across scene loads.
/// </summary>
public static class GameState
{
	public static int currentWorld, currentSubWorld, currentLevel;
	public static string currentSubWorldName;
}
