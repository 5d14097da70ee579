// Stand-in for 2D Toolkit's clickable UI item (not rebuilt): the host delivers a click with click().
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
	public event Action OnClick;

	/// <summary>
	/// A click from the host; it reaches OnClick only while the item is enabled.
	/// </summary>
	public void click()
	{
		if (enabled && OnClick != null)
		{
			OnClick();
		}
	}
}
