/*
 * Holds a card's type and win amount.
 */
namespace MelriRia.Bonuses{
public class CardData
{
	/// <summary>
	/// Only this constructor sets them, since both setters are private.
	/// </summary>
	public CardData(int winAmount, CardType type)
	{
		this.type = type;
		this.winAmount = winAmount;
	}

	private CardType type_;
	public CardType type { get { return type_; } private set { type_ = value; } }
	private int winAmount_;
	public int winAmount { get { return winAmount_; } private set { winAmount_ = value; } }
}
}
