public class GameConfig
{
	public static GameConfig data = new GameConfig();

	/// <summary>
	/// Hours between two free-coin collects.
	/// </summary>
	public float collectHoursDuration = 3;
}
