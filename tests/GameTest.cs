using UnityEngine;
using Xunit;

// The tests share static state (PlayerPrefs, AudioListener, the engine loop), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty PlayerPrefs.
/// </summary>
public class GameTest
{
	public GameTest()
	{
		PlayerPrefs.DeleteAll();
	}
}
