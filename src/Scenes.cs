/// <summary>
/// Build index of the game scene; the tests compare the active scene with it.
/// </summary>
public static class Scenes
{
	public const int GameScene = 3;
}
