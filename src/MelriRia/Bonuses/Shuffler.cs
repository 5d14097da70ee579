/*
 * Gathers the card components under this object once at Start, and when the shuffle ends it fires
 * the animator's end trigger and enables each gathered card. The two sound methods play the deal
 * and shuffle clips through the shared sound manager.
 */
using UnityEngine;
using System.Collections.Generic;

namespace MelriRia.Bonuses{
public class Shuffler : MonoBehaviour
{
    private List<AbstractGameCard> cards;
    public Animator animator;
    public AudioClip dealCard;
    public AudioClip shuffleCards;

    void Start()
    {
        this.cards = new List<AbstractGameCard>();

        var cardComponents = gameObject.GetComponentsInChildren<AbstractGameCard>();
        cards.AddRange(cardComponents);

    }

    void Enable()
    {
        foreach (AbstractGameCard card in cards)
        {

            card.Enable();
        }
    }
    public void onSuffleEnd()
    {
        this.animator.SetTrigger("endShuffleAnimation");
        // This needs Start to have run first, since the card list is only created there.
        this.Enable();
    }

    public void playDealingSound()
    {
        SoundManager.sharedManager().playEffect(dealCard);
    }

    public void playShuffleSound()
    {
        SoundManager.sharedManager().playEffect(shuffleCards);
    }

}
}
