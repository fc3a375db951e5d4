/*
 * A hand's cards, plus the running offsets GamePlayer advances for each card.
 */
using UnityEngine;
using System.Collections.Generic;

public class Hand : MonoBehaviour
{
    public List<GameCard> Cards = new List<GameCard>();
    public float PREV_POSITION_X;
    public float PREV_POSITION_Y;
}
