/*
 * Holds a gift of coins and levels with a message; the amounts are fixed at construction, but the
 * message can be replaced later.
 */
namespace MelriRia
{
	public class SpecialGift
	{
		private int coins;
		private int levels;
		private string message;
		
		public SpecialGift(int coins, int levels, string message)
		{
			this.coins = coins;
			this.levels = levels;
			this.message = message;
		}
		
		public int Coins
		{
			get
			{
				return coins;
			}
		}
		
		public int Levels
		{
			get
			{
				return levels;
			}
		}
		
		public string Message
		{
			get
			{
				return message;
			}
			set
			{
				message = value;
			}
		}
	}
}
