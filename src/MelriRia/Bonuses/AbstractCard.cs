/*
 * Base card component holding an ICard's touch handler, sprite list and revealed flag, with empty
 * virtual hooks for subclasses to override.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MelriRia.Bonuses
{
	public class AbstractCard : MonoBehaviour, ICard
	{
		private EventHandler _onCardTouch;
		private List<Sprite> _sprites;
		/// <summary>
		/// Only subclasses can change this, through wasRevealed's protected setter.
		/// </summary>
		private bool _wasRevealed;

		public EventHandler onCardTouch
		{
			get
			{
				return _onCardTouch;
			}
			set
			{
				_onCardTouch = value;
			}
		}

		public List<Sprite> sprites
		{
			get
			{
				return _sprites;
			}
			set
			{
				_sprites = value;
			}
		}

		public bool wasRevealed
		{
			get
			{
				return _wasRevealed;
			}
			protected set
			{
				_wasRevealed = value;
			}
		}

		public virtual void OnCardClick()
		{
		}

		public virtual void displayReset(Action onAnimationEnd)
		{
		}

		/// <summary>
		/// Empty here, so onAnimationEnd is never invoked unless an override calls it.
		/// </summary>
		public virtual void Display(TreasureData treasureData, Sprite sprite, Action onAnimationEnd)
		{
		}

		public virtual void Disable()
		{
		}

		public virtual void Enable()
		{
		}

		public virtual void Reset()
		{
		}
	}
}
