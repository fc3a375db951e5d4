/*
 * Holds the winning bid with its player, team and direction.
 */
using UnityEngine;

public class Contract : MonoBehaviour
{
    public Bid Bid { get; set; }
    public GamePlayer Player { get; set; }
	public int Team { get; set; }
	public StaticData.Direction Direction { get; set; }
}
