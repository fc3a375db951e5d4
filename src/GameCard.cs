/*
 * A dealt card holds its suit and value and a face-up flag that swaps its Image sprite. MoveTo
 * slides it at 100 units a second until it sits exactly on the target. A click passes the card to
 * Game's MoveCardToRound.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GameCard : MonoBehaviour
{
    public StaticData.Suit Suit;
    public int Value;
    private bool _isOpen;

    public bool isOpen
    {
        get { return _isOpen; }
        set
        {
            _isOpen = value;
            // Set Suit and Value first, because the face sprite is found by CardName.
            GetComponent<Image>().sprite = StaticData.Sprites[value ? StaticData.CardName(Suit, Value) : "Back"];
        }
    }

    public IEnumerator MoveTo(Vector3 target, bool close)
    {
        if (close) isOpen = false;
        while (Vector3.Distance(transform.position, target) > 0.0f)
        {
            transform.position = Vector3.MoveTowards(transform.position, target, 100.0f * Time.deltaTime);
            yield return null;
        }
    }

    public void OnClick()
    {
        Game game = GameObject.Find("Game").GetComponent<Game>();
        game.StartCoroutine(game.MoveCardToRound(gameObject));
    }
}
