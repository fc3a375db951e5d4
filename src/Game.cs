/*
 * Runs one deal of a four-seat trick-taking card game: seating, dealing 52 cards, an auction,
 * trick play and a result panel. InitGame seats the players and starts dealing as a coroutine.
 * When dealing ends, the bid grid is built and Auction steps through the seats, taking human input
 * through Bid and Pass. After three passes the contract sets trick targets and play begins:
 * StartTurn, MoveCardToRound and EndTurn repeat until a trick is full, and then FinishRound scores
 * it. All of these share _queueIterator as the current seat, round as the current trick and
 * _contract as the standing bid; RestartGame clears these and the built UI before dealing again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

public class Game : MonoBehaviour {
	private DeckController _deck;
	/// <summary>
	/// Copy of Players that ActivePlayer indexes by _queueIterator.
	/// </summary>
	private List<GamePlayer> _units;
    public GamePlayer[] Players;
    public GameObject AuctionButtonPanel;
    public Canvas AuctionCanvas;
    public Canvas AuctionCanvas1;
    public Canvas statePanel;
	public GameObject conditionPanel;
	public GameObject contractPanel;
	/// <summary>
	/// Current seat index; InitGame and the dealing loop also use it as their loop counter. It may
	/// run past the seat count and is wrapped by ActivePlayer.
	/// </summary>
	private int _queueIterator = 0;
	/// <summary>
	/// Passes since the latest bid; three end the auction.
	/// </summary>
	private int _passCount = 0;
    private int NSTrickCount = 0;
    private int WETrickCount = 0;
    /// <summary>
    /// During the auction these hold the bidding side's level; Auction then turns them into trick
    /// targets.
    /// </summary>
    private int NSTrickNeed = 0;
    private int WETrickNeed = 0;
    /// <summary>
    /// Cards of the trick in play, in play order; the first card sets the lead suit.
    /// </summary>
    private List<GameCard> round = new List<GameCard>();
	private Contract _contract = new Contract();
	
	void Start() { 
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        StaticData.InitSprites();
        StaticData.Load();
        // Seat 0 stays human across restarts, because RestartGame only resets seat 2.
        Players[0].IsAi = false;
        _deck = GameObject.Find("Deck").GetComponent<DeckController>();
		InitGame();
	}
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Menu");
        }
        // Return restarts only while the result panel is showing, so the key does nothing during
        // play.
        if (statePanel.gameObject.activeInHierarchy && Input.GetKeyDown(KeyCode.Return))
        {
            statePanel.gameObject.SetActive(false);
            RestartGame();
        }
    }
	 
	private void InitGame () {
        _queueIterator = 0;
        // Each seat's direction is its array index cast to the enum, so EndTurn and Auction can
        // turn a direction back into a seat index.
        while (_queueIterator < Players.Length)
        {
            GamePlayer Player = Players[_queueIterator];
            Player.Direction = (StaticData.Direction)_queueIterator;
            // Each seat gets a trick spot two units from the origin along one axis, chosen by its
            // direction.
            if (Player.Direction == StaticData.Direction.North)
        	{
                Player.RoundCardPositionX = 0;
                Player.RoundCardPositionY = 2; 
            }
            else if (Player.Direction == StaticData.Direction.East)
            {
                Player.RoundCardPositionX = 2;
                Player.RoundCardPositionY = 0;
            }
            else if (Player.Direction == StaticData.Direction.South)
            {
                Player.RoundCardPositionX = 0;
                Player.RoundCardPositionY = -2;
            }
            else if (Player.Direction == StaticData.Direction.West)
            {
                Player.RoundCardPositionX = -2;
                Player.RoundCardPositionY = 0;
            }
            _queueIterator++;
        }
		_deck.gameObject.SetActive(true);
		_deck.createDeck();
        AuctionButtonPanel.SetActive(false);
		conditionPanel.SetActive(false);
		contractPanel.SetActive(false);
		// Rebuilt from Players on every deal, so its order matches the direction indices set
		// above.
		_units = new List<GamePlayer>(Players);
		_units.ForEach(player => player.gameObject.SetActive(true));
		// Dealing runs as a coroutine; the auction starts only when it finishes.
		StartCoroutine("DistributionCards");
	}
    public void RestartGame()
    {
        StaticData.Save();
		AuctionButtonPanel.SetActive(false);
		// Tears down what the previous deal built before InitGame deals again: dealt cards,
		// auction history rows, and the bid buttons and labels under children 1 and 2 of the
		// second auction canvas. DistributionCards recreates these.
		foreach (GamePlayer player in Players)
        {
            player.Reset();
            player.gameObject.SetActive(false);
        }
       
        foreach(Transform child in _deck.transform)
            {
                Destroy (child.gameObject);
            }
     	
     	 _deck.Clear();
     	
     	  foreach(Transform child in AuctionCanvas.transform.GetChild(0).GetChild(0).GetChild(0))
            {
                Destroy (child.gameObject);
            }
            
     	for(int i = 1; i < 3; i++)       
     	{
     	 foreach(Transform child in AuctionCanvas1.transform.GetChild(0).GetChild(i))
            {
                Destroy (child.gameObject);
            }
        }
		 
       _passCount = 0;
       NSTrickCount = 0;
       WETrickCount = 0; 
       NSTrickNeed = 0;
       WETrickNeed = 0;
       _contract = new Contract();
       // Auction may have handed seat 2 to the human for play; it returns to AI here.
       Players[2].IsAi = true;
       conditionPanel.transform.GetChild(0).GetChild(2).GetComponent<TextMesh>().text = NSTrickCount.ToString();
       conditionPanel.transform.GetChild(1).GetChild(2).GetComponent<TextMesh>().text = WETrickCount.ToString();
       InitGame();
    }
    /// <summary>
    /// Wraps _queueIterator into 0..Count-1 with a single add or subtract and stores the result, so
    /// it handles values from -Count up to 2*Count-1. With four seats, direction 3 plus 2 gives 5,
    /// which becomes 1.
    /// </summary>
    public GamePlayer ActivePlayer
	{
		get 
		{ 
			if (_queueIterator >= _units.Count)
			{
				_queueIterator -= _units.Count;
			}
			if (_queueIterator < 0)
			{
				_queueIterator += _units.Count;
			}
			return _units[_queueIterator];
		}
	}
	
	/// <summary>
	/// A human seat gets only its playable cards enabled: if a trick has begun and the hand holds
	/// the lead suit, only those cards are enabled and the rest are grayed; otherwise every card is
	/// enabled. AI seats play through AiCoroutine.
	/// </summary>
	void StartTurn(){
	print(_queueIterator);
       
    if(!ActivePlayer.IsAi)
    {
		if (round.Count != 0)
		{
			if (ActivePlayer.hands[0].Cards.Any(card => card.Suit == round.First().Suit))
			{
				var goodCards = ActivePlayer.hands[0].Cards.Where(card => card.Suit == round.First().Suit);
				goodCards.ToList().ForEach(card => card.GetComponent<Button>().enabled = true);
				var badCards = ActivePlayer.hands[0].Cards.Where(card => card.Suit != round.First().Suit);
				badCards.ToList().ForEach(card => {card.GetComponent<Button>().enabled = false;card.GetComponent<Image>().color = Color.gray;});
			}
			else
			{
				ActivePlayer.hands[0].Cards.ForEach(card => card.GetComponent<Button>().enabled = true);
			}
		}
		else
		{
			ActivePlayer.hands[0].Cards.ForEach(card => card.GetComponent<Button>().enabled = true);
		}
	}
		else StartCoroutine("AiCoroutine");
	}
	void EndTurn(){
    // ActivePlayer is still the seat that just played, so its buttons are disabled and its colours
    // restored before the turn moves on.
    if(!ActivePlayer.IsAi)
    {
		ActivePlayer.hands[0].Cards.ForEach(card => {card.GetComponent<Button>().enabled = false;card.GetComponent<Image>().color = Color.white;});
	}
		if (round.Count == 4)
		{
			GameCard bestCard = round.First();
			
			foreach(GameCard card in round)
			{
				// In no-trump, the highest card of the lead suit wins. In a suit contract, any
				// trump in the trick makes the highest trump win; this is recomputed on each pass
				// of the loop and gives the same result each time. With no trump present, the
				// highest lead-suit card wins. Example: hearts led, spades trump, trick H10 HQ S2
				// H3 gives S2.
				if(_contract.Bid.Suit == StaticData.Suit.NT)
				{
					if(card.Suit == round.First().Suit)
					{
						if (card.Value > bestCard.Value) 
						{
							bestCard = card;
						}
					}
				}
				else 
				{
					if(round.Any(card1 => card1.Suit == _contract.Bid.Suit))
					{
						bestCard = round.FindAll(card1 => card1.Suit == _contract.Bid.Suit).OrderByDescending(x => x.Value).First();
					}
					else
					{
						if (card.Suit == round.First().Suit)
						{
							if (card.Value > bestCard.Value) 
							{
								bestCard = card;
							}
						}
					}
				}
			}
			
			// A card sits under a hand, which sits under its player, so the winner is read from
			// the hierarchy. Its direction becomes the seat that leads next.
			GamePlayer Player = bestCard.transform.parent.parent.GetComponent<GamePlayer>();
            _queueIterator = (int)Player.Direction;
		print(_queueIterator);
			
			StartCoroutine(FinishRound(Player));
		}
		else
		{
			_queueIterator++;
			StartTurn();
		}
	}
	
	/// <summary>
	/// Shows YOU WON for positive money, YOU LOSE for negative and PUSH for zero, with the absolute
	/// amount beside it; -30 reads YOU LOSE and 30.
	/// </summary>
	private void PrepareFinishPanel(int money)
	{
		string state = "WON";
		if (money < 0) state = "LOSE";
		else if (money == 0) state = "PUSH";
		statePanel.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<TextMesh>().text = state == "PUSH" ? state : "YOU " + state;
		statePanel.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<TextMesh>().text = Math.Abs(money).ToString();
	}
	
	private void Auction()
	    {
	if(_passCount >= 3)
	{
	AuctionCanvas.gameObject.SetActive(false);
	AuctionCanvas1.gameObject.SetActive(false);
	// If seat 0 or seat 2 declares, the human also controls seat 2 during play.
	if( _contract.Player == Players[0] || _contract.Player == Players[2]) Players[2].IsAi = false;
	// Unless seat 2 declares, the seat two past the declarer is selected and its hand is turned
	// face up. The seat after the declarer then becomes the first to play.
	if (_contract.Player != Players[2]) _queueIterator = (int)_contract.Direction + 2;
    ActivePlayer.hands[0].Cards.ForEach(card => card.GetComponent<GameCard>().isOpen = true);
	_queueIterator = (int)_contract.Direction + 1;
	
		// The declaring side's target is its bid level plus six, and the other side's target is 14
		// minus that. Example: North bids 3, so NS needs 9 and WE needs 14 - 9 = 5.
		if(_contract.Direction == StaticData.Direction.North || _contract.Direction == StaticData.Direction.South)
		{
			NSTrickNeed += 6;
			WETrickNeed = 14 - NSTrickNeed;
		}
		else
		{
			WETrickNeed += 6;
			NSTrickNeed = 14 - WETrickNeed;

		}
		conditionPanel.transform.GetChild(0).GetChild(1).GetComponent<TextMesh>().text = NSTrickNeed.ToString();
		conditionPanel.transform.GetChild(1).GetChild(1).GetComponent<TextMesh>().text = WETrickNeed.ToString();
		conditionPanel.SetActive(true);
		
		contractPanel.transform.GetChild(0).GetComponent<TextMesh>().text = "Declarer: " + _contract.Direction;
		contractPanel.transform.GetChild(1).GetComponent<TextMesh>().text = "Contract: " + _contract.Bid;
		contractPanel.SetActive(true);
		StartTurn();
	}
	else
	{
		// The human's turn stops the loop here; Bid and Pass each advance the seat and call
		// Auction again.
		if (!ActivePlayer.IsAi) AuctionButtonPanel.SetActive(true);
		else 
		{
			// An AI seat bids only while no contract exists; once any bid stands, it always
			// passes.
			if (_contract.Player == null)
			{
				// Integer Random.Range excludes 14, so indices 0 to 13 cover five suits at level
				// 1, five at level 2 and four at level 3.
				int currentIndex = UnityEngine.Random.Range(0, 14);
				GameObject currentGameObject =  AuctionCanvas1.transform.GetChild(0).GetChild(1).GetChild(currentIndex).gameObject;
		  		_passCount = 0;
	      		_contract.Bid = currentGameObject.GetComponent<Bid>();
		  		_contract.Player = ActivePlayer;
		  		_contract.Direction = ActivePlayer.Direction;	
		  		// Hides every bid button up to and including the chosen one, so only higher bids
		  		// stay available.
		  		foreach (Transform child in AuctionCanvas1.transform.GetChild(0).GetChild(1).transform)
		  		{
					child.GetComponent<Image>().enabled = false;
					if(child.gameObject == currentGameObject) break;
				}
				// The labels run parallel to the buttons. Before they are cleared, the chosen
				// label's number is stored as the bidder's side trick need.
				foreach (Transform child in AuctionCanvas1.transform.GetChild(0).GetChild(2).transform)
				{
					if(child.gameObject == AuctionCanvas1.transform.GetChild(0).GetChild(2).GetChild(currentIndex).gameObject)
					{
						if(ActivePlayer.Direction == StaticData.Direction.North || ActivePlayer.Direction == StaticData.Direction.South) NSTrickNeed = Convert.ToInt32(child.GetComponent<TextMesh>().text);
						else WETrickNeed = Convert.ToInt32(child.GetComponent<TextMesh>().text);
					}
					child.GetComponent<TextMesh>().text = string.Empty;
					child.GetComponent<Button>().enabled = false;
					if(child.gameObject == AuctionCanvas1.transform.GetChild(0).GetChild(2).GetChild(currentIndex).gameObject) break;
				}

					
// Adds an auction history row with the bidder's direction, the suit sprite and the level.
GameObject group = Instantiate(Resources.Load("Prefabs/Bid")) as GameObject;
group.transform.GetChild(1).GetComponent<Text>().text = ActivePlayer.Direction.ToString();
group.transform.GetChild(2).GetComponent<Image>().sprite = currentGameObject.GetComponent<Image>().sprite;
group.transform.GetChild(3).GetComponent<Text>().text = currentGameObject.GetComponent<Bid>().NumberOfTricks.ToString();
group.transform.SetParent(AuctionCanvas.transform.GetChild(0).GetChild(0).GetChild(0));
group.transform.localScale = new Vector3(1f, 1f);
			}
			else
			{
				_passCount++;
			}
			// Auction calls itself for the next seat, so a run of AI seats finishes without
			// yielding a frame.
			_queueIterator++;
			Auction(); 
		}	
	}
	}
	/// <summary>
	/// Records the human's bid at currentIndex as the contract and disables it and all lower bids.
	/// It also logs a history row, as the AI branch of Auction does. The chosen label's number goes
	/// into NSTrickNeed whatever the seat's direction.
	/// </summary>
	public void Bid(int currentIndex)
	{
		GameObject currentGameObject =  AuctionCanvas1.transform.GetChild(0).GetChild(1).GetChild(currentIndex).gameObject;
		  _passCount = 0;
	      _contract.Bid = currentGameObject.GetComponent<Bid>();
		  _contract.Player = ActivePlayer;
		  _contract.Direction = ActivePlayer.Direction;
		  AuctionButtonPanel.SetActive(false);
		  foreach (Transform child in AuctionCanvas1.transform.GetChild(0).GetChild(1).transform)
		  {
				child.GetComponent<Image>().enabled = false;
				if(child.gameObject == currentGameObject) break;
		  }
		foreach (Transform child in AuctionCanvas1.transform.GetChild(0).GetChild(2).transform)
		  	  {
				  if(child.gameObject == AuctionCanvas1.transform.GetChild(0).GetChild(2).GetChild(currentIndex).gameObject) NSTrickNeed = Convert.ToInt32(child.GetComponent<TextMesh>().text);
					child.GetComponent<TextMesh>().text = string.Empty;
					child.GetComponent<Button>().enabled = false;
				  if(child.gameObject == AuctionCanvas1.transform.GetChild(0).GetChild(2).GetChild(currentIndex).gameObject) break;
			  }

GameObject group = Instantiate(Resources.Load("Prefabs/Bid")) as GameObject;
group.transform.GetChild(1).GetComponent<Text>().text = ActivePlayer.Direction.ToString();
group.transform.GetChild(2).GetComponent<Image>().sprite = currentGameObject.GetComponent<Image>().sprite;
group.transform.GetChild(3).GetComponent<Text>().text = currentGameObject.GetComponent<Bid>().NumberOfTricks.ToString();
group.transform.SetParent(AuctionCanvas.transform.GetChild(0).GetChild(0).GetChild(0));
group.transform.localScale = new Vector3(1f, 1f);

		  _queueIterator++;
		  Auction();
	}
	public void Pass()
	{
		_passCount++;
		_queueIterator++;
		AuctionButtonPanel.SetActive(false);
		Auction();
	}
	
    /// <summary>
    /// When leading, plays the first card in the hand. Otherwise it plays the first lead-suit card,
    /// else the first card of the contract suit, else the first card.
    /// </summary>
    IEnumerator AiCoroutine()
    {
        GameCard card;
        if (round.Count == 0)
        {
            card = ActivePlayer.hands[0].Cards.First();
        }
        else
        {
            if (ActivePlayer.hands[0].Cards.Any(card1 => card1.Suit == round.First().Suit))
            {
                card = ActivePlayer.hands[0].Cards.Find(card1 => card1.Suit == round.First().Suit);
            }
            else
            {
                	
				if (ActivePlayer.hands[0].Cards.Any(card1 => card1.Suit == _contract.Bid.Suit))
				{
					card = ActivePlayer.hands[0].Cards.Find(card1 => card1.Suit == _contract.Bid.Suit);
				}
				else
				{
					card = ActivePlayer.hands[0].Cards.First();
				}
				
            }
        }
        yield return StartCoroutine(MoveCardToRound(card.gameObject));
    }

	/// <summary>
	/// Slides the card toward the active seat's trick spot at 100 units per second, then opens it,
	/// appends it to the trick and calls EndTurn. The loop also stops when a step leaves the card
	/// in place, so it cannot spin forever.
	/// </summary>
	public IEnumerator MoveCardToRound(GameObject card) {
		// An isMute value of 0 means sound is on.
		if (StaticData.isMute == 0)
            {
				 GameObject.Find("CardSnd").GetComponent<AudioSource>().audio.Play ();
            }
        float moveToX = ActivePlayer.RoundCardPositionX;
        float moveToY = ActivePlayer.RoundCardPositionY;
        Vector3 playerVector = new Vector3(moveToX, moveToY);
        while (Vector3.Distance(card.transform.position, playerVector) > 0.0f)
        {
            Vector3 prev = card.transform.position;
            card.transform.position = Vector3.MoveTowards(card.transform.position, playerVector, 100.0f * Time.deltaTime);
            if (prev.Equals(card.transform.position))
            {
                break;
            }
            yield return new WaitForSeconds(0.001f);
        }
		card.GetComponent<GameCard>().isOpen = true;
		round.Add(card.GetComponent<GameCard>());
        EndTurn();
	}

	/// <summary>
	/// Deals the deck's top card to the seat at _queueIterator. A human hand's target is offset
	/// along x and an AI hand's along y, using the hand's PREV_POSITION values. The card moves
	/// there at 1000 units per second.
	/// </summary>
	private IEnumerator AddCard()
    {
        GameCard card = _deck.Pop();
        if (StaticData.isMute == 0)
            {
				GameObject.Find("HitSnd").GetComponent<AudioSource>().audio.Play ();
            }
        float playerX;
        float playerY;
        if (!ActivePlayer.IsAi)
        {
            playerX = ActivePlayer.hands[ActivePlayer.currentHand].transform.position.x + ActivePlayer.hands[ActivePlayer.currentHand].PREV_POSITION_X;
            playerY = ActivePlayer.hands[ActivePlayer.currentHand].transform.position.y;
        }
        else
        {
            playerX = ActivePlayer.hands[ActivePlayer.currentHand].transform.position.x;
            playerY = ActivePlayer.hands[ActivePlayer.currentHand].transform.position.y + ActivePlayer.hands[ActivePlayer.currentHand].PREV_POSITION_Y;
        }
        Vector3 playerVector = new Vector3(playerX, playerY);
        while (Vector3.Distance(card.transform.position, playerVector) > 0.0f)
        {
            Vector3 prev = card.transform.position;
            card.transform.position = Vector3.MoveTowards(card.transform.position, playerVector, 1000.0f * Time.deltaTime);
            if (prev.Equals(card.transform.position))
            {
                break;
            }
            yield return new WaitForSeconds(0.001f);
        }
        // Here _queueIterator is the dealing loop's seat: seats 0 and 2 pass true, and seat 2's
        // cards are then closed.
        if (_queueIterator == 0 || _queueIterator == 2) ActivePlayer.AddCardToHand(card, true);
        else ActivePlayer.AddCardToHand(card, false);
        if(_queueIterator == 2) card.isOpen = false;
    }

    /// <summary>
    /// After one second, gathers the trick at the origin and then sends it toward the winner. North
    /// and South keep x at 0 and use the hand's y; other seats use the hand's x with y at 0. The
    /// winner's side gains a trick on the panel.
    /// </summary>
    IEnumerator FinishRound(GamePlayer player)
    {
		yield return new WaitForSeconds(1f);
		round.ForEach(card => card.StartCoroutine(card.MoveTo(Vector3.zero, false)));
		yield return new WaitForSeconds(0.5f);
		Vector3 playerVector;
        switch (player.Direction)
        {
			case StaticData.Direction.North:
				playerVector = new Vector3(0f, player.hands[0].transform.position.y);
				NSTrickCount += 1;
				conditionPanel.transform.GetChild(0).GetChild(2).GetComponent<TextMesh>().text = NSTrickCount.ToString();
				break;
			case StaticData.Direction.East:
				playerVector = new Vector3(player.hands[0].transform.position.x, 0);
				WETrickCount += 1;
				conditionPanel.transform.GetChild(1).GetChild(2).GetComponent<TextMesh>().text = WETrickCount.ToString();
				break;
			case StaticData.Direction.South:
				playerVector = new Vector3(0f, player.hands[0].transform.position.y);
				NSTrickCount += 1;
				conditionPanel.transform.GetChild(0).GetChild(2).GetComponent<TextMesh>().text = NSTrickCount.ToString();
				break;
			default: 
				playerVector = new Vector3(player.hands[0].transform.position.x, 0);
				WETrickCount += 1;
				conditionPanel.transform.GetChild(1).GetChild(2).GetComponent<TextMesh>().text = WETrickCount.ToString();
				break;
		}
		round.ForEach(card => card.StartCoroutine(card.MoveTo(playerVector, true)));
		yield return new WaitForSeconds(0.5f);
		// Each card is taken out of its hand's list before it is destroyed, so Hand.Cards no
		// longer lists it.
		foreach (GameCard card in round )
        {
            card.gameObject.transform.parent.GetComponent<Hand>().Cards.Remove(card);
            Destroy(card.gameObject);
        }
		round.Clear();
		// An empty hand for the winner ends the deal. The result is judged for NS only: YOU WON
		// when NS tricks reach NSTrickNeed, whichever side declared. Update then restarts on
		// Return.
		if (player.hands[0].Cards.Count == 0) 
		{
			yield return new WaitForSeconds(1f);
		    if (NSTrickCount >= NSTrickNeed)
		    {
		    	statePanel.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "YOU WON";
		    }
		    else
		    {
		    	statePanel.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "YOU LOSE";
		    }
		    statePanel.gameObject.SetActive(true);
		}
		else StartTurn();
	}
	
    IEnumerator DistributionCards()
    {
		// Deals one card per seat on each pass until 52 cards are out, and each AddCard finishes
		// before the next begins; four seats take 13 passes.
		int remain = 52;
		while(remain > 0)
		{
			for (_queueIterator = 0; _queueIterator < _units.Count; _queueIterator++)
            {
                yield return StartCoroutine("AddCard");
				remain--;
            }
		}
		int i = 1;
		int j = 1;
		// Builds 35 bid buttons with matching labels. j cycles the suit value through 1 to 5, and
		// the level i rises after every fifth button, giving levels 1 to 7. Index 6 gets level 2
		// with suit 1, and index 35 gets level 7 with suit 5.
		for(int index = 1; index<36; index++)
		{
		GameObject denomination = Instantiate(Resources.Load("Prefabs/denomination")) as GameObject;
		denomination.transform.SetParent (AuctionCanvas1.transform.GetChild(0).GetChild(1));
        denomination.transform.localScale = Vector3.one;
		denomination.GetComponent<Bid>().Suit = (StaticData.Suit)j;
		denomination.GetComponent<Image>().sprite = StaticData.Sprites[denomination.GetComponent<Bid>().Suit.ToString()];
       	denomination.GetComponent<Bid>().NumberOfTricks = i;
		
		GameObject denominationText = Instantiate(Resources.Load("Prefabs/denominationText")) as GameObject;
  		denominationText.transform.SetParent(AuctionCanvas1.transform.GetChild(0).GetChild(2));
        denominationText.transform.localScale = Vector3.one;
		denominationText.GetComponent<TextMesh>().text = i.ToString();
       
		if(index%5 == 0) i++;
		j++;
		if(j > 5) j = 1;
		}
		AuctionCanvas.gameObject.SetActive(true);
        AuctionCanvas1.gameObject.SetActive(true);
        Auction();
        
    }	
   
};
