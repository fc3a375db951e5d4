/*
 * Game-wide tables: suits and seats, sprites keyed by name, and the mute setting kept in
 * PlayerPrefs under "isMute".
 */
using UnityEngine;
using System.Collections.Generic;

public static class StaticData
{
    public enum Suit { None, Clubs, Diamonds, Hearts, Spades, NT }

    public enum Direction { North, East, South, West }

    public static Dictionary<string, Sprite> Sprites = new Dictionary<string, Sprite>();

    public static int isMute;

    public static void InitSprites()
    {
        // Suit sprites load for Clubs through NT, but card faces only for the four real suits,
        // values 2 to 14.
        for (Suit suit = Suit.Clubs; suit <= Suit.NT; suit++)
        {
            Sprites[suit.ToString()] = Resources.Load("Sprites/" + suit) as Sprite;
            for (int value = 2; value <= 14 && suit != Suit.NT; value++)
            {
                Sprites[CardName(suit, value)] = Resources.Load("Sprites/Cards/" + CardName(suit, value)) as Sprite;
            }
        }
        Sprites["Back"] = Resources.Load("Sprites/Cards/Back") as Sprite;
    }

    public static string CardName(Suit suit, int value)
    {
        // Rank letter plus the suit's first letter: value 12 of Spades gives "QS", and value 10
        // gives "T". Values outside 2..14 throw.
        return "23456789TJQKA"[value - 2] + suit.ToString().Substring(0, 1);
    }

    public static void Load()
    {
        isMute = PlayerPrefs.GetInt("isMute");
    }

    public static void Save()
    {
        PlayerPrefs.SetInt("isMute", isMute);
        PlayerPrefs.Save();
    }
}
