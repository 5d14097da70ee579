using UnityEngine;
using System.Collections.Generic;

namespace MelriRia
{
	public class LimitedLengthBucketFillingBonusResultsGenerator : IBonusResultsGenerator
	{
		private int maxBonusResult;
		private int minBonusResult;

		public LimitedLengthBucketFillingBonusResultsGenerator() : base()
		{
			maxBonusResult = FixedOptionBonusScoreGenerator.MAX_SCORE_MULTIPLYIER;
			minBonusResult = FixedOptionBonusScoreGenerator.MIN_SCORE_MULTIPLYIER;
		}

		public List<BonusResultEntry> GenerateBonusResults(int bonusWin, int maxStripLength, int lowestDenominator)
		{
			Debug.LogError("Bucket Filling Doesnt support lowestDenominator");

			return null;
		}

		public List<BonusResultEntry> GenerateBonusResults(int bonusWin, int maxStripLength, List<int> bucketsSizesList, List<int> bucketRangeRatios)
		{
			// Work on a copy so the serialized bucket sizes are not used up across calls.
			List<int> sizesCopy = new List<int>(bucketsSizesList);
			foreach (int size in sizesCopy)
			{
				if (size > maxStripLength)
				{
					Debug.LogError("bucket size must not be larger than max strip");
				}
			}

			// Each entry's value is a bucket index, not a score.
			int targetBucket = getTargetBucketFromBonusValue(bonusWin, bucketRangeRatios);

			//First we Add random items until we get to a maxStripLength - the size of the target bucket
			//We Can't Add more than maxStripLength - targetBucketSize, since we must allocate room for targetbucket items in order to get the right result
			List<int> availableBucketIDs = new List<int>();
			for (int i = 0; i < sizesCopy.Count; i++)
			{
				availableBucketIDs.Add(i);
			}

			List<BonusResultEntry> bonusResultsToReturn = new List<BonusResultEntry>();
			// The bound uses the target's original size so that room is always left for all of its
			// entries. Only non-target picks advance i.
			for (int i = 0; i < maxStripLength - bucketsSizesList[targetBucket]; )
			{
				// Once the target bucket is empty, every target entry is already placed, so
				// padding stops.
				if (sizesCopy[targetBucket] == 0)
				{
					break;
				}

				int randomBucketID = availableBucketIDs[Random.Range(0, availableBucketIDs.Count)];

				// to avaiod overflowing the strip, we need to pad it with lower values
				if (randomBucketID == targetBucket)
				{
					// A target pick uses up target room but does not count toward the padding
					// length.
					sizesCopy[randomBucketID]--;

					bonusResultsToReturn.Add(new BonusResultEntry(BonusEntryType.DecimalValue, randomBucketID));
					continue;
				}

				// remove the bucket from the list if we used up all the room in it so we don't randomize empty buckets
				if (sizesCopy[randomBucketID] <= 1)
				{
					availableBucketIDs.Remove(randomBucketID);
					continue;
				}

				sizesCopy[randomBucketID]--;
				bonusResultsToReturn.Add(new BonusResultEntry(BonusEntryType.DecimalValue, randomBucketID));
				i++;
			}


			//Then we fill the rest with the targetBucket value
			while (sizesCopy[targetBucket] > 0)
			{
				sizesCopy[targetBucket]--;
				bonusResultsToReturn.Add(new BonusResultEntry(BonusEntryType.DecimalValue, targetBucket));
			}

			return bonusResultsToReturn;
		}

		private void shuffle<T>(List<T> list)
		{
			System.Random rng = new System.Random();
			int n = list.Count;
			while (n > 1)
			{
				n--;
				int k = rng.Next(n + 1);
				T value = list[k];
				list[k] = list[n];
				list[n] = value;
			}
		}

		/// <summary>
		/// Splits the score range into consecutive slices sized by the ratios. For example, with a
		/// range of 100 and ratios {1,2,1}: the width is 25, bucket 0 covers [0,25), bucket 1
		/// covers [25,75), and anything else goes to the last bucket.
		/// </summary>
		private int getTargetBucketFromBonusValue(int bonusWin, List<int> bucketRangeRatios)
		{
			bonusWin -= minBonusResult;
			int bonusRange = maxBonusResult - minBonusResult;

			int sumOfBucketRatios = 0;
			for (int i = 0; i < bucketRangeRatios.Count; i++)
			{
				sumOfBucketRatios += bucketRangeRatios[i];
			}

			// Integer division means the leftover of the range falls into the last bucket.
			int bucketWidth = bonusRange / sumOfBucketRatios;
			int start = 0;
			int end;

			// The last bucket is skipped here and is returned below as the catch-all.
			for (int i = 0; i < bucketRangeRatios.Count - 1; i++)
			{
				end = start + bucketRangeRatios[i] * bucketWidth;
				if (start <= bonusWin)
				{
					if (bonusWin < end)
					{
						return i;
					}
				}
				start = end;
			}

			return bucketRangeRatios.Count - 1;
		}
	}
}
