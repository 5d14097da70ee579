/*
 * Makes one list of strip entries for a given bonus score.
 */
using System.Collections.Generic;

namespace MelriRia
{
	public interface IResultGeneretorComponent
	{
		List<BonusResultEntry> generate(int bonusScore);
	}
}
