/*
 * Holds a cookie's type and win amount, fixed once the object is constructed.
 */
namespace MelriRia.Bonuses
{
	public class CookieData
	{
		public CookieType type { get; private set; }

		public int winAmount { get; private set; }

		/// <summary>
		/// Takes the amount before the type, the reverse of the property order.
		/// </summary>
		public CookieData(int winAmount, CookieType type)
		{
			this.type = type;
			this.winAmount = winAmount;
		}
	}
}
