/*
 * One auction bid: a suit and trick count, printed count first.
 */
using UnityEngine;

public class Bid : MonoBehaviour
{
    public StaticData.Suit Suit;
    
    public int NumberOfTricks;
    
    public override string ToString()
    {
        return NumberOfTricks + string.Empty + Suit;
    }
}
