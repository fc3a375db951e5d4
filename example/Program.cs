// The host's part of the game, what Unity's editor and player would hold: it builds the Menu and Game scenes
// and the prefabs that the scripts load, runs frames, turns typed commands into key presses and button clicks,
// and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each pass settles the frames, stops if something asked to quit, prints the screen and reads
    /// one command. The loop also ends when input runs out. Any command other than enter, esc or a
    /// listed button number only redraws the screen.
    /// </summary>
    public static void Main()
    {
        Register();
        Application.LoadLevel("Menu");
        while (true)
        {
            Settle();
            if (Engine.Quitting) return;
            List<Button> buttons = Show();
            string command = Console.ReadLine();
            int number;
            if (command == null) return;
            // A press takes effect only on the next Frame, which moves it into the set GetKeyDown
            // reads, so the next pass's Settle acts on it. Numbers count from 1 in the order the
            // last Show listed enabled buttons: "3" invokes buttons[2], and a number outside
            // 1..Count is ignored.
            if (command == "enter") Engine.Press(KeyCode.Return);
            else if (command == "esc") Engine.Press(KeyCode.Escape);
            else if (int.TryParse(command, out number) && number >= 1 && number <= buttons.Count) buttons[number - 1].onClick.Invoke();
        }
    }

    /// <summary>
    /// Runs at least two frames. The first gives pressed keys to Update and applies a pending
    /// LoadLevel at its end, and the second lets the new scene's behaviours Start. It then goes on
    /// while any coroutine is waiting, so moves and timed pauses finish before the screen is
    /// printed.
    /// </summary>
    public static void Settle()
    {
        for (int frame = 0; frame < 2 || Engine.Busy; frame++) Engine.Frame();
    }

    /// <summary>
    /// Fills Engine's scene and prefab tables. Objects are built only when a level loads, or when a
    /// script loads one of these paths and instantiates the result. Calling it again replaces the
    /// same entries.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes["Menu"] = () =>
        {
            GameObject menu = Make("Bridge", null);
            menu.AddComponent<Menu>();
            menu.AddComponent<Text>().text = "enter: play, esc: quit";
            Make("Music", null).AddComponent<AudioSource>();
        };
        Engine.Scenes["Game"] = BuildGame;
        // Child order matters: an auction row's Direction, Denomination and Level are children 1,
        // 2 and 3, and the tests read them that way.
        Engine.Prefabs["Prefabs/Bid"] = () =>
        {
            GameObject bid = Make("Bid", null);
            Make("Background", bid.transform);
            Make("Direction", bid.transform).AddComponent<Text>();
            Make("Denomination", bid.transform).AddComponent<Image>();
            Make("Level", bid.transform).AddComponent<Text>();
            return bid;
        };
        Engine.Prefabs["Prefabs/denomination"] = () =>
        {
            GameObject denomination = Make("Denomination", null);
            denomination.AddComponent<Bid>();
            denomination.AddComponent<Image>();
            return denomination;
        };
        Engine.Prefabs["Prefabs/denominationText"] = () =>
        {
            GameObject level = Make("Level", null);
            level.AddComponent<TextMesh>();
            // Game.Bid receives this button's index among its siblings, so the order in which
            // buttons are added under one parent is the bid numbering. Game is found at click
            // time, because each load builds a new one.
            level.AddComponent<Button>().onClick.AddListener(() => GameObject.Find("Game").GetComponent<Game>().Bid(level.transform.GetSiblingIndex()));
            return level;
        };
        Engine.Prefabs["Prefabs/Card"] = () =>
        {
            GameObject card = Make("Card", null);
            card.AddComponent<Image>();
            Button button = card.AddComponent<Button>();
            // A dealt card stays unclickable, and gets no number from Show, until the game enables
            // its button. The click goes to the GameCard added on this line.
            button.enabled = false;
            button.onClick.AddListener(card.AddComponent<GameCard>().OnClick);
            return card;
        };
    }

    /// <summary>
    /// Builds only the object tree and the references Game needs; the scripts deal and run the game
    /// once they start. Index paths elsewhere follow this order: conditionPanel child 1, child 2 is
    /// East-West's won count.
    /// </summary>
    static void BuildGame()
    {
        Game game = Make("Game", null).AddComponent<Game>();
        game.contractPanel = Make("Contract", null);
        // Empty labels print nothing in Show until the game sets them.
        Label(game.contractPanel, "Declarer", "");
        Label(game.contractPanel, "Contract", "");
        game.conditionPanel = Make("Condition", null);
        foreach (string side in new[] { "North-South", "East-West" })
        {
            // Both groups share this name, so Show merges their labels onto one line, e.g. "Tricks
            // needed, won: North-South 0 0 East-West 0 0".
            GameObject tricks = Make("Tricks needed, won", game.conditionPanel.transform);
            Label(tricks, "Side", side);
            Label(tricks, "Need", "0");
            Label(tricks, "Count", "0");
        }
        game.AuctionCanvas = Canvas("Auction history", "History");
        // A second History inside the History group; the tests read the auction's rows as this
        // object's children.
        Make("History", game.AuctionCanvas.transform.GetChild(0).GetChild(0));
        game.AuctionButtonPanel = Make("Call", null);
        GameObject pass = Make("Pass", game.AuctionButtonPanel.transform);
        pass.AddComponent<Text>().text = "Pass";
        pass.AddComponent<Button>().onClick.AddListener(game.Pass);
        // Panel children 0, 1 and 2 are Title, Bids and Levels; the tests take bid markers from
        // child 1 and level buttons from child 2.
        game.AuctionCanvas1 = Canvas("Bids", "Title", "Bids", "Levels");
        // Indexed by StaticData.Direction. Each point lies more than 3 from the origin (North
        // sqrt(9+25) ≈ 5.8, East ≈ 7.6), and the deck at (0, -9) is 9 away. So Show never files a
        // card resting at one of them under Table.
        Vector3[] handPositions = { new Vector3(-3f, 5f), new Vector3(7f, 3f), new Vector3(-3f, -5f), new Vector3(-7f, 3f) };
        game.Players = new GamePlayer[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject player = Make("Player", null);
            game.Players[i] = player.AddComponent<GamePlayer>();
            game.Players[i].IsAi = true;
            // Naming the hand after its seat is how GameObject.Find("South") reaches it.
            Hand hand = Make(((StaticData.Direction)i).ToString(), player.transform).AddComponent<Hand>();
            hand.transform.position = handPositions[i];
            game.Players[i].hands = new[] { hand };
        }
        Make("Deck", null).AddComponent<DeckController>().transform.position = new Vector3(0f, -9f);
        game.statePanel = Canvas("State", "Result");
        Make("Result", game.statePanel.transform.GetChild(0).GetChild(0)).AddComponent<TextMesh>();
        game.statePanel.gameObject.SetActive(false);
        Make("CardSnd", null).AddComponent<AudioSource>();
        Make("HitSnd", null).AddComponent<AudioSource>();
    }

    static GameObject Make(string name, Transform parent)
    {
        GameObject obj = new GameObject(name);
        obj.transform.SetParent(parent);
        return obj;
    }

    static void Label(GameObject parent, string name, string text)
    {
        Make(name, parent.transform).AddComponent<TextMesh>().text = text;
    }

    // A canvas, inactive until the game shows it, whose child 0 holds the named groups.
    static Canvas Canvas(string name, params string[] groups)
    {
        Canvas canvas = Make(name, null).AddComponent<Canvas>();
        Transform panel = Make("Panel", canvas.transform).transform;
        foreach (string group in groups) Make(group, panel);
        canvas.gameObject.SetActive(false);
        return canvas;
    }

    // Prints one line for each parent of shown things; a face-up or face-down card near the middle is on the table.
    public static List<Button> Show()
    {
        Dictionary<string, List<string>> lines = new Dictionary<string, List<string>>();
        List<Button> buttons = new List<Button>();
        foreach (GameObject root in Engine.Objects.Where(o => o.transform.parent == null)) Show(root.transform, lines, buttons);
        foreach (KeyValuePair<string, List<string>> line in lines) Console.WriteLine(line.Key + ": " + string.Join(" ", line.Value));
        Console.WriteLine("----");
        return buttons;
    }

    static void Show(Transform transform, Dictionary<string, List<string>> lines, List<Button> buttons)
    {
        GameObject obj = transform.gameObject;
        // An inactive object hides its whole subtree, because the return comes before its children
        // are visited.
        if (!obj.activeSelf) return;
        TextMesh mesh = obj.GetComponent<TextMesh>();
        Text text = obj.GetComponent<Text>();
        Image image = obj.GetComponent<Image>();
        Button button = obj.GetComponent<Button>();
        // TextMesh wins over Text, and Text over Image. An Image counts only when enabled, and
        // shows its sprite's name. An object with none of these prints nothing, but its children
        // are still visited.
        string item = mesh != null ? mesh.text : text != null ? text.text : image != null && image.enabled ? image.sprite.name : "";
        if (!string.IsNullOrEmpty(item))
        {
            // Buttons are numbered in traversal order, which is what Main's command numbers index.
            if (button != null && button.enabled)
            {
                buttons.Add(button);
                item = "[" + buttons.Count + "]" + item;
            }
            // Cards go under Table by distance alone, whatever their parent. Other items are filed
            // under their parent's name, or their own name for roots, so siblings share one line.
            string key = obj.GetComponent<GameCard>() != null && Vector3.Distance(transform.position, Vector3.zero) < 3f ? "Table"
                : transform.parent == null ? obj.name : transform.parent.gameObject.name;
            if (!lines.ContainsKey(key)) lines[key] = new List<string>();
            lines[key].Add(item);
        }
        foreach (Transform child in transform) Show(child, lines, buttons);
    }
}
