/// <summary>
/// The option given to FixedOptionBonusScoreGenerator; NONE is its only value.
/// </summary>
public enum FixedOptionBonusType {NONE}
