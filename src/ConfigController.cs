// The game's settings: only the value the scripts read.
public class GameConfig
{
	public int rewardedVideoAmount = 20;
}

public static class ConfigController
{
	public static readonly GameConfig Config = new GameConfig();
}
