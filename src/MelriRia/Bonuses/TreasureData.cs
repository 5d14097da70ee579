/*
 * Pairs a win amount with a treasure type; the constructor sets both, and outside code cannot
 * reassign them.
 */
namespace MelriRia.Bonuses
{
    public class TreasureData
    {
        public TreasureData(int winAmount, TreasureType type)
        {
            this.type = type;
            this.winAmount = winAmount;
        }

        public TreasureType type { get; private set; }
        public int winAmount { get; private set; }
    }
}
