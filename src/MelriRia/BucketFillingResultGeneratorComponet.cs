/*
 * Turns a bonus score into bucket-filling result entries: generate fetches the bucket-filling
 * generator from the factory if none is held yet and passes it the score with the strip length,
 * bucket sizes and range ratios set in the Inspector.
 */
using UnityEngine;
using System.Collections.Generic;

namespace MelriRia
{
	public class BucketFillingResultGeneratorComponet : MonoBehaviour, IResultGeneretorComponent
	{

		[SerializeField]
		private int maxStripLength;
		/// <summary>
		/// Entry count for each bucket index; a size larger than maxStripLength makes the generator
		/// log an error.
		/// </summary>
		[SerializeField]
		private List<int> bucketsSizes;
		/// <summary>
		/// Relative share of the score range given to each bucket; it decides which bucket is the
		/// target.
		/// </summary>
		[SerializeField]
		private List<int> bucketRangeRatios;
		private LimitedLengthBucketFillingBonusResultsGenerator resultsGenerator;

		// Use this for initialization
		void Start () 
		{
			if (resultsGenerator == null)
			{
				resultsGenerator = (LimitedLengthBucketFillingBonusResultsGenerator)BonusResultsGeneratorFactory.GetResultsGenerator(BonusResultsGeneratorFactory.BonusResultsGeneratorType.LimitedLengthWithBucketFilling);
			}		
		}
		
		public List<BonusResultEntry> generate(int bonusScore)
		{
			if (resultsGenerator == null)
			{
				resultsGenerator = (LimitedLengthBucketFillingBonusResultsGenerator)BonusResultsGeneratorFactory.GetResultsGenerator(BonusResultsGeneratorFactory.BonusResultsGeneratorType.LimitedLengthWithBucketFilling);
			}	

			return resultsGenerator.GenerateBonusResults(bonusScore, maxStripLength,bucketsSizes,bucketRangeRatios);
		}
	}
}
