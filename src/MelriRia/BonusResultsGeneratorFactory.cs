namespace MelriRia
{
	public class BonusResultsGeneratorFactory
	{
		public enum BonusResultsGeneratorType {LimitedLengthWithBucketFilling}

		/// <summary>
		/// LimitedLengthWithBucketFilling is the only type, so every call gets a new bucket-filling generator.
		/// </summary>
		public static IBonusResultsGenerator GetResultsGenerator(BonusResultsGeneratorType type)
		{
			return new LimitedLengthBucketFillingBonusResultsGenerator();
		}
	}
}
