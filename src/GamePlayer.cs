/*
 * One seat's player: whether the computer plays it, and its hands, of which currentHand receives
 * dealt cards.
 */
using UnityEngine;

public class GamePlayer : MonoBehaviour
{
    private const float CARD_OFFSET = 0.5f;
    public bool IsAi;
    public StaticData.Direction Direction;
    public float RoundCardPositionX;
    public float RoundCardPositionY;
    public Hand[] hands;
    public int currentHand;

    public void AddCardToHand(GameCard card, bool open)
    {
        Hand hand = hands[currentHand];
        card.transform.SetParent(hand.transform);
        hand.Cards.Add(card);
        card.isOpen = open;
        // Advances the next card's offset by 0.5 right and 0.5 down; the card itself is not moved
        // here.
        hand.PREV_POSITION_X += CARD_OFFSET;
        hand.PREV_POSITION_Y -= CARD_OFFSET;
    }

    public void Reset()
    {
        foreach (Hand hand in hands)
        {
            hand.Cards.Clear();
            hand.PREV_POSITION_X = 0;
            hand.PREV_POSITION_Y = 0;
        }
    }
}
