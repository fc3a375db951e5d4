/*
 * Loads scenes through Program.Register, presses keys and clicks buttons, then checks the
 * resulting objects, texts, sprites and sounds. Engine, PlayerPrefs and the scene tables are
 * static and shared, so parallel runs are turned off for the assembly. Each test starts with Open,
 * whose LoadLevel removes every object at the end of the next frame, so no test sees another's
 * scene. The helpers reach into the game by child indices that follow the order Program.BuildGame
 * creates them in.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scenes are built by example/ and driven through the stand-in's frames, keys and clicks, as a user plays.
public class GameTests
{
    static Game Game { get { return GameObject.Find("Game").GetComponent<Game>(); } }

    /// <summary>
    /// Quitting is reset because an earlier Escape leaves it true. The mute pref is stored before
    /// the load, so it is in place before any script of the new scene runs.
    /// </summary>
    static void Open(string scene, int isMute = 0)
    {
        Program.Register();
        Engine.Quitting = false;
        PlayerPrefs.SetInt("isMute", isMute);
        Application.LoadLevel(scene);
        Program.Settle();
    }

    static void Press(KeyCode key)
    {
        Engine.Press(key);
        Program.Settle();
    }

    static void Click(GameObject obj)
    {
        obj.GetComponent<Button>().onClick.Invoke();
        Program.Settle();
    }

    static Transform Bids(int group) { return Game.AuctionCanvas1.transform.GetChild(0).GetChild(group); }

    /// <summary>
    /// A negative bid clicks Pass. Otherwise it clicks level button i, which stands for level i / 5
    /// + 1 in denomination i % 5, from Clubs to NT: 2 is 1 Hearts and 4 is 1NT.
    /// </summary>
    static void Call(int bid)
    {
        Click(bid < 0 ? Game.AuctionButtonPanel.transform.GetChild(0).gameObject : Bids(2).GetChild(bid).gameObject);
    }

    static Hand Hand(string direction) { return GameObject.Find(direction).GetComponent<Hand>(); }

    static GameCard[] Playable(string direction) { return Hand(direction).Cards.Where(c => c.GetComponent<Button>().enabled).ToArray(); }

    /// <summary>
    /// Follows child indices from the panel, e.g. Text(conditionPanel, 1, 2) is East-West's won
    /// count.
    /// </summary>
    static string Text(GameObject panel, params int[] path)
    {
        Transform t = panel.transform;
        foreach (int child in path) t = t.GetChild(child);
        return t.GetComponent<TextMesh>().text;
    }

    static bool Playing(string name) { return GameObject.Find(name).GetComponent<AudioSource>().isPlaying; }

    // Every card of the hand becomes the card named as "5S": value, then suit.
    static void Give(string direction, string card)
    {
        foreach (GameCard gameCard in Hand(direction).Cards)
        {
            // Only Suit and Value change, not the sprites; "?CDHS" puts C at 1, matching Clubs
            // after None.
            gameCard.Value = "23456789TJQKA".IndexOf(card[0]) + 2;
            gameCard.Suit = (StaticData.Suit)"?CDHS".IndexOf(card[1]);
        }
    }

    static void PlayOut()
    {
        // Each click settles the frames, which lets the computer seats play, so the loop runs
        // until the state panel shows the result.
        while (!Game.statePanel.gameObject.activeSelf)
        {
            Click(Playable("North").Concat(Playable("South")).First().gameObject);
        }
    }

    [Fact]
    public void MenuPlaysMusicOpensTheGameOnReturnAndQuitsOnEscape()
    {
        Open("Menu");
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.True(Playing("Music"));
        Press(KeyCode.Return);
        Assert.NotNull(GameObject.Find("Game"));
        Assert.False(Game.statePanel.gameObject.activeSelf);
        Open("Menu");
        Press(KeyCode.Escape);
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void DealGivesThirteenCardsToEachPlayerAndLaysOutTheBids()
    {
        Open("Game");
        string[] directions = { "North", "East", "South", "West" };
        Assert.All(directions, d => Assert.Equal(13, Hand(d).Cards.Count(c => c.transform.parent == Hand(d).transform)));
        Assert.Equal(52, directions.SelectMany(d => Hand(d).Cards).Select(c => c.Suit + "" + c.Value).Distinct().Count());
        Assert.All(Hand("North").Cards, c => Assert.NotEqual("Back", c.GetComponent<Image>().sprite.name));
        Assert.All(directions.Skip(1).SelectMany(d => Hand(d).Cards), c => Assert.Equal("Back", c.GetComponent<Image>().sprite.name));
        Assert.True(Playing("HitSnd"));
        // 35 bids are 7 levels of 5 denominations: child 24 is level 24 / 5 + 1 = 5 in
        // denomination 24 % 5 = 4, which is NT.
        Assert.Equal(35, Bids(1).childCount);
        Assert.Equal("5NT", Bids(1).GetChild(24).GetComponent<Bid>().ToString());
        Assert.Equal("7", Text(Bids(2).gameObject, 34));
        Assert.True(Game.AuctionButtonPanel.activeInHierarchy);
    }

    [Fact]
    public void UserBidEndsTheAuctionAfterThreePasses()
    {
        Open("Game");
        Call(2);
        Transform history = Game.AuctionCanvas.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0);
        // The user bids first, as North.
        Assert.Equal("North", history.GetChild(1).GetComponent<Text>().text);
        Assert.Equal("Hearts", history.GetChild(2).GetComponent<Image>().sprite.name);
        Assert.Equal("1", history.GetChild(3).GetComponent<Text>().text);
        // Markers up to the contract are switched off, so 1 Spades, child 3, is the lowest still
        // enabled.
        Assert.Equal(new[] { false, false, false, true }, Enumerable.Range(0, 4).Select(i => Bids(1).GetChild(i).GetComponent<Image>().enabled));
        Assert.Equal("Declarer: North", Text(Game.contractPanel, 0));
        Assert.Equal("Contract: 1Hearts", Text(Game.contractPanel, 1));
        // Both sides need 7 tricks: the declarer side needs 1 + 6, the defenders 8 - 1.
        Assert.Equal("7", Text(Game.conditionPanel, 0, 1));
        Assert.Equal("7", Text(Game.conditionPanel, 1, 1));
        // North declares, so South's hand is laid open and handed to the user, and East shows one
        // card face up.
        Assert.All(Hand("South").Cards, c => Assert.True(c.isOpen));
        Assert.False(Game.Players[2].IsAi);
        Assert.Single(Hand("East").Cards, c => c.isOpen);
        Assert.NotEmpty(Playable("South"));
    }

    [Fact]
    public void PlayingThirteenTricksShowsTheResult()
    {
        Open("Game");
        Call(4);
        PlayOut();
        int northSouth = int.Parse(Text(Game.conditionPanel, 0, 2));
        Assert.Equal(13, northSouth + int.Parse(Text(Game.conditionPanel, 1, 2)));
        Assert.Equal(northSouth >= 7 ? "YOU WON" : "YOU LOSE", Text(Game.statePanel.gameObject, 0, 0, 0));
        Assert.True(Playing("CardSnd"));
    }

    [Fact]
    public void ReturnAfterTheResultDealsANewGameWithANewAuction()
    {
        Open("Game");
        Call(0);
        PlayOut();
        Press(KeyCode.Return);
        Assert.False(Game.statePanel.gameObject.activeSelf);
        Assert.All(new[] { "North", "East", "South", "West" }, d => Assert.Equal(13, Hand(d).Cards.Count));
        Call(-1);
        Call(-1);
        // Two user passes now end the auction with East declaring. South is a computer seat again
        // and both won counts are back to 0.
        Assert.Equal("Declarer: East", Text(Game.contractPanel, 0));
        Assert.True(Game.Players[2].IsAi);
        Assert.Equal("0", Text(Game.conditionPanel, 0, 2));
        Assert.Equal("0", Text(Game.conditionPanel, 1, 2));
    }

    [Fact]
    public void EscapeInTheGameOpensTheMenu()
    {
        Open("Game");
        Press(KeyCode.Escape);
        Assert.Null(GameObject.Find("Game"));
        Assert.NotNull(GameObject.Find("Bridge").GetComponent<Menu>());
    }

    [Fact]
    public void SoundOffSilencesMusicDealAndPlay()
    {
        Open("Menu", 1);
        Assert.False(Playing("Music"));
        Press(KeyCode.Return);
        Call(4);
        // The stub's isPlaying never resets, so false means Play was never called. East's open
        // card shows play had already begun.
        Assert.Contains(Hand("East").Cards, c => c.isOpen);
        Assert.False(Playing("HitSnd") || Playing("CardSnd"));
    }

    [Fact]
    public void SetColorGivesEachSpriteTheSpriteColourAlphaAndScale()
    {
        Sprite sprite = new Sprite();
        SpriteRenderer[] renderers = new SpriteRenderer[2];
        Engine.Scenes["Shadows"] = () =>
        {
            SetColor setColor = new GameObject("Shadows").AddComponent<SetColor>();
            for (int i = 0; i < 2; i++) renderers[i] = new GameObject("Shadow").AddComponent<SpriteRenderer>();
            // Scale (2, 4, 1) times localSizeSprite 1.5 gives (3, 6, 1.5), all exact in float, so
            // Equal can compare them directly.
            renderers[1].transform.localScale = new Vector3(2f, 4f, 1f);
            setColor.sprite = sprite;
            setColor.color = new Color(0.2f, 0.4f, 0.6f, 1f);
            setColor.alpha = new[] { 0.5f, 0.25f };
            setColor.localSizeSprite = 1.5f;
            setColor.sprits = renderers;
        };
        Open("Shadows");
        Assert.All(renderers, r => Assert.Same(sprite, r.sprite));
        Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0.25f), renderers[1].color);
        Assert.Equal(0.5f, renderers[0].color.a);
        Assert.Equal(new Vector3(3f, 6f, 1.5f), renderers[1].transform.localScale);
    }

    [Theory]
    [InlineData(2, "5S", "2S", "3H", "9H", 0)] // the highest trump
    [InlineData(2, "5S", "2S", "3H", "AS", 1)] // a trump beats the suit led
    [InlineData(2, "5S", "2S", "AD", "TS", 0)] // an off-suit card never wins
    [InlineData(4, "5S", "2S", "AH", "3S", 1)] // in NT, the highest of the suit led
    public void TrickGoesToTheHighestTrumpElseTheHighestOfTheSuitLed(int bid, string east, string south, string west, string north, int winner)
    {
        Open("Game");
        Give("East", east);
        Give("South", south);
        Give("West", west);
        Give("North", north);
        // Bid 2 is 1 Hearts, with hearts as trumps, and 4 is 1NT. North declares, so the seats
        // play East, South, West, North.
        Call(bid);
        Click(Playable("South")[0].gameObject);
        Click(Playable("North")[0].gameObject);
        // Only this one trick is checked; group 0 is North-South. In the first row West trumps
        // with 3H and North overtrumps with 9H, so North-South win.
        Assert.Equal("1", Text(Game.conditionPanel, winner, 2));
        Assert.Equal("0", Text(Game.conditionPanel, 1 - winner, 2));
    }

    [Fact]
    public void UserFollowsTheSuitLedWhileHoldingIt()
    {
        Open("Game");
        Give("East", "5S");
        Give("North", "3H");
        GameCard[] south = Hand("South").Cards.ToArray();
        // Spades at even indices and hearts at odd ones: seven spades and six hearts.
        for (int i = 0; i < 13; i++) south[i].Suit = i % 2 == 0 ? StaticData.Suit.Spades : StaticData.Suit.Hearts;
        Call(4);
        Assert.Equal(south.Where(c => c.Suit == StaticData.Suit.Spades), Playable("South"));
        // Cards that may not be played are greyed, with the red channel at 0.5.
        Assert.All(south.Where(c => c.Suit == StaticData.Suit.Hearts), c => Assert.Equal(0.5f, c.GetComponent<Image>().color.r));
        Click(Playable("South")[0].gameObject);
        // North holds only 3H and no spade, so every card may follow.
        Assert.Equal(13, Playable("North").Length);
    }

    [Fact]
    public void ComputerOpeningEndsTheAuctionAfterThreePasses()
    {
        Open("Game");
        Call(-1);
        // The opening is the highest disabled marker. At most 13 means the computer opened no
        // higher than 3 Spades (13 / 5 + 1 = 3, 13 % 5 = 3).
        int opening = Enumerable.Range(0, 35).Last(i => !Bids(1).GetChild(i).GetComponent<Image>().enabled);
        Assert.InRange(opening, 0, 13);
        Assert.True(Bids(1).GetChild(opening + 1).GetComponent<Image>().enabled);
        // The opening's own level button loses its text.
        Assert.Equal("", Text(Bids(2).gameObject, opening));
        // The contract stays hidden until the auction ends.
        Assert.False(Game.contractPanel.activeSelf);
        Call(-1);
        // The user's second pass completes three passes after East's opening. For example, an
        // opening at 7 is 2 Hearts, so North-South need 6 and East-West need 8.
        int level = opening / 5 + 1;
        Assert.Equal("Declarer: East", Text(Game.contractPanel, 0));
        Assert.Equal((8 - level).ToString(), Text(Game.conditionPanel, 0, 1));
        Assert.Equal((level + 6).ToString(), Text(Game.conditionPanel, 1, 1));
        // West, East's partner, is laid open and South shows one card. South stays
        // computer-played, while North gets playable cards.
        Assert.All(Hand("West").Cards, c => Assert.True(c.isOpen));
        Assert.Single(Hand("South").Cards, c => c.isOpen);
        Assert.True(Game.Players[2].IsAi);
        Assert.NotEmpty(Playable("North"));
    }
}
