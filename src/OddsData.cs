/// <summary>
/// Names the twelve slot symbols; SYMBOLS_NUM matches their count.
/// </summary>
public class OddsData
{
	public enum SYMBOLS {NORMAL_1, NORMAL_2, NORMAL_3, NORMAL_4, NORMAL_5, NORMAL_6, NORMAL_7, NORMAL_8, SCATTER, BONUS, WILD, JACKPOT}

	public static readonly int SYMBOLS_NUM = 12;
}
