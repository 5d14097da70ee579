/*
 * Turns a bonus score into fixed-length result entries by passing the score, the strip length and
 * the possible item results set in the Inspector to the fixed-length generator, which generate
 * fetches from the factory if none is held yet.
 */
using UnityEngine;
using System.Collections.Generic;

namespace MelriRia
{
	public class FixedLengthResultsGeneratorComponent : MonoBehaviour, IResultGeneretorComponent
	{
		[SerializeField]
		private int stripLength;
		[SerializeField]
		private List<int> possibleItemResults;
		private AbstractPresetScoreBonus bonusConfiguration;

		private FixedLengthBonusResultGenerator resultsGenerator;
		

		// Use this for initialization
		void Start () 
		{
			if (resultsGenerator == null)
			{
				resultsGenerator = (FixedLengthBonusResultGenerator)BonusResultsGeneratorFactory.GetResultsGenerator(BonusResultsGeneratorFactory.BonusResultsGeneratorType.FixedLength);
			}
		}
		
		public List<BonusResultEntry> generate(int bonusScore)
		{
			// Checked again here so generate still works if it is called before Start has run.
			if (resultsGenerator == null)
			{
				resultsGenerator = (FixedLengthBonusResultGenerator)BonusResultsGeneratorFactory.GetResultsGenerator(BonusResultsGeneratorFactory.BonusResultsGeneratorType.FixedLength);
			}
			
			return resultsGenerator.GenerateBonusResults(bonusScore,stripLength,possibleItemResults);
		}
	}
}
