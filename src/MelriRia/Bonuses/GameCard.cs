using System;
using UnityEngine;

namespace MelriRia.Bonuses
{
	/// <summary>
	/// A card of the card bonus: a touch on its tk2dUIItem reaches onCardTouch while the card is enabled.
	/// </summary>
	[RequireComponent(typeof(tk2dUIItem))]
	public class GameCard : AbstractGameCard
	{
		private tk2dUIItem uiItem;

		void Start()
		{
			uiItem = GetComponent<tk2dUIItem>();
			uiItem.OnClick += OnCardClick;
		}

		public override void OnCardClick()
		{
			onCardTouch(this, EventArgs.Empty);
		}

		public override void Disable()
		{
			uiItem.enabled = false;
		}

		public override void Enable()
		{
			uiItem.enabled = true;
		}
	}
}
