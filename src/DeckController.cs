/*
 * Builds a 52-card deck of face-down cards from the Card prefab, shuffled as it is built, and
 * deals them from the end of its list.
 */
using UnityEngine;
using System.Collections.Generic;

public class DeckController : MonoBehaviour
{
    private List<GameCard> _cards = new List<GameCard>();

    public void createDeck()
    {
        for (StaticData.Suit suit = StaticData.Suit.Clubs; suit <= StaticData.Suit.Spades; suit++)
        {
            for (int value = 2; value <= 14; value++)
            {
                GameObject card = Instantiate(Resources.Load("Prefabs/Card")) as GameObject;
                card.transform.SetParent(transform);
                card.transform.position = transform.position;
                GameCard gameCard = card.GetComponent<GameCard>();
                gameCard.Suit = suit;
                gameCard.Value = value;
                gameCard.isOpen = false;
                // Each card goes into a uniformly chosen slot 0..Count, since the max is
                // exclusive, which leaves every order equally likely.
                _cards.Insert(Random.Range(0, _cards.Count + 1), gameCard);
            }
        }
    }

    public GameCard Pop()
    {
        // An empty deck throws here.
        GameCard card = _cards[_cards.Count - 1];
        _cards.RemoveAt(_cards.Count - 1);
        return card;
    }

    /// <summary>
    /// Forgets the cards without destroying them.
    /// </summary>
    public void Clear()
    {
        _cards.Clear();
    }
}
