// Stand-in for the enums of com.Rivet.Client (not to be had): only the values that the game's code uses.
namespace com.Rivet.Client.enums
{
	public enum WIN_TYPE
	{
		BIG_WIN
	}

	public enum BIG_WIN_TYPE
	{
	}
}
