/*
 * Base Unity component for a game card, holding a touch callback, a sprite list and a revealed
 * flag that callers can set freely. Every behaviour method is virtual and empty here, so
 * subclasses supply the display, reset, enable and disable logic; Display receives a CardData, a
 * sprite and an end-of-animation callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MelriRia.Bonuses
{
    public class AbstractGameCard : MonoBehaviour
    {
        private EventHandler onCardTouch_;
        public EventHandler onCardTouch { get { return onCardTouch_; } set { onCardTouch_ = value; } }
        private List<Sprite> sprites_;
        public List<Sprite> sprites { get { return sprites_; } set { sprites_ = value; } }
        private Boolean wasRevealed_;
        public Boolean wasRevealed { get { return wasRevealed_; } set { wasRevealed_ = value; } }


        public virtual void OnCardClick()
        {

        } //OnCardClick

        public virtual void displayReset(Action onAnimationEnd)
        {

        } //displayReset

        public virtual void Display(CardData cardData, Sprite sprite, Action onAnimationEnd)
        {

        } //Display

        public virtual void Disable()
        {

        } //Disable

        public virtual void Enable()
        {

        } //Enable 

        /// <summary>
        /// Unity also calls a method named Reset in the editor when the component is added or
        /// reset, so overrides run then too.
        /// </summary>
        public virtual void Reset()
        {

        } //Reset

    }
}
