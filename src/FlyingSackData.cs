/// <summary>
/// Holds four integer settings for flying sacks: a probability, a minimum interval between sacks,
/// and a minimum and maximum win amount. The parameterless constructor fills them with built-in
/// defaults of 120, 40, 4 and 8, while the copy constructor takes each value from another instance.
/// </summary>
public class FlyingSackData
{
	private int _probablity;

	private int _minIntervalBetweenSacks;

	private int _minWinAmount;

	private int _maxWinAmount;

	private readonly int DEFAULT_PROBABLITY = 120;

	private readonly int DEFAULT_MIN_INTERVAL = 40;

	/// <summary>
	/// Unlike the two defaults above, the win defaults are public and static, so other code can
	/// read them without an instance.
	/// </summary>
	public static readonly int DEFAULT_FLYING_SACK_MIN_WIN = 4;

	public static readonly int DEFAULT_FLYING_SACK_MAX_WIN = 8;

	public int probability
	{
		get
		{
			return _probablity;
		}
		set
		{
			_probablity = value;
		}
	}

	public int minIntervalBetweenSacks
	{
		get
		{
			return _minIntervalBetweenSacks;
		}
		set
		{
			_minIntervalBetweenSacks = value;
		}
	}

	public int minWinAmount
	{
		get
		{
			return _minWinAmount;
		}
		set
		{
			_minWinAmount = value;
		}
	}

	public int maxWinAmount
	{
		get
		{
			return _maxWinAmount;
		}
		set
		{
			_maxWinAmount = value;
		}
	}

	public FlyingSackData()
	{
		probability = DEFAULT_PROBABLITY;
		minIntervalBetweenSacks = DEFAULT_MIN_INTERVAL;
		maxWinAmount = DEFAULT_FLYING_SACK_MAX_WIN;
		minWinAmount = DEFAULT_FLYING_SACK_MIN_WIN;
	}

	/// <summary>
	/// A null other throws NullReferenceException; since all four values are ints, later changes to
	/// either object leave the other unchanged.
	/// </summary>
	public FlyingSackData(FlyingSackData other)
	{
		probability = other.probability;
		minIntervalBetweenSacks = other.minIntervalBetweenSacks;
		minWinAmount = other.minWinAmount;
		maxWinAmount = other.maxWinAmount;
	}
}
