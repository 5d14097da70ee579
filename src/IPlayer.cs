/// <summary>
/// Exposes only a player's level and score.
/// </summary>
public interface IPlayer
{
	int getLevel();
	long getScore();
}
