/*
 * Builds a list of strip entries from a bonus win, a maximum length and a lowest denominator.
 */
using System.Collections.Generic;

namespace MelriRia
{
	public interface IBonusResultsGenerator
	{
		List<BonusResultEntry> GenerateBonusResults(int bonusWin, int maxStripLength, int lowestDenominator);
	}
}
