/*
 * Produces a bonus score by multiplying one random value from each of two option arrays. Only the
 * NONE type gets arrays; every other type returns 0.
 */
using UnityEngine;

public class FixedOptionBonusScoreGenerator
{
	private int[] firstSelection;
	private int[] secondSelection;
	private FixedOptionBonusType type;
	
	public FixedOptionBonusScoreGenerator(FixedOptionBonusType bonusType)
	{
		type = bonusType;
		
		switch (type)
		{
		case FixedOptionBonusType.NONE:
			firstSelection = new int[]{10, 25, 50, 75, 100, 125, 150, 175};
			secondSelection = new int[]{1, 2, 3, 4};
			break;
		default:
			break;
		}
	}
	
	public static readonly int MAX_SCORE_MULTIPLYIER = 625;
    public static readonly int MIN_SCORE_MULTIPLYIER = 75;
	
	public int GenerateBonusScore()
	{
		int score = 0;
		
		switch (type)
		{
		case FixedOptionBonusType.NONE:
			// Unity's int Random.Range excludes its maximum, so each index is valid. For example,
			// 75 picked with 4 gives 300, and the products range from 10 to 700.
			score = firstSelection[Random.Range(0, firstSelection.Length)] * secondSelection[Random.Range(0, secondSelection.Length)];
			break;
		default:
			score = 0;
			break;
		}
		
		return score;
	}
}
