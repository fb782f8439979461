/*
 * Maps the French option labels shown in the menu to four enums and stores the current choice of
 * each as its label in PlayerPrefs. The static constructor fills the dictionaries and writes a
 * default label for any setting not yet saved. The string properties read and write PlayerPrefs
 * directly, while the typed properties look the saved label up in the matching dictionary. Because
 * choices are stored as labels, a saved label that no longer matches a dictionary key makes that
 * lookup fail.
 */
using EnumTypes;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public static class GameModeManager
{
    /// <summary>
    /// Key used for storing the current game mode in <see cref="PlayerPrefs"/>.
    /// </summary>
    private const string GameModeKey = "game_mode";
    private const string InteractionTypeKey = "interaction_type";
    private const string NavigationTypeKey = "navigation_type";
    private const string AideVisuelleCodeTypeKey = "aide_visuelle_code";

    /// <summary>
    /// The key enumeration order sets the option order in the menu dropdowns, and the typed Current
    /// properties index these dictionaries with the saved label.
    /// </summary>
    public static Dictionary<string, GameMode> ModeNameDictionary;
    public static Dictionary<string, InteractionType> InteractionTypeNameDictionary;
    public static Dictionary<string, NavigationType> NavigationTypeNameDictionary;
    public static Dictionary<string, AideVisuelCodeType> AideVisuelleCodeTypeNameDictionary;

    /// <summary>
    /// Runs before any member is first used, so the Current properties always find the dictionaries
    /// filled.
    /// </summary>
    static GameModeManager()
    {
        ModeNameDictionary = new Dictionary<string, GameMode>();
        ModeNameDictionary["Erreurs permises"] = GameMode.Permissif;
        ModeNameDictionary["Pas à pas"] = GameMode.StepByStep;
        ModeNameDictionary["Correction"] = GameMode.Automatic;
        ModeNameDictionary["Libre"] = GameMode.Free;
        // Writes the first entry to PlayerPrefs only when no choice was saved, so a saved choice
        // survives a new launch.
        if (!PlayerPrefs.HasKey(GameModeKey))
            CurrentGameModeValue = ModeNameDictionary.First().Key;

        InteractionTypeNameDictionary = new Dictionary<string, InteractionType>();
        InteractionTypeNameDictionary["Objets tangibles (table) ou souris-clavier (ordi)"] = InteractionType.ObjetsTangiblesOuClavier;
        InteractionTypeNameDictionary["Uniquement tactile (rotation aux doigts)"] = InteractionType.UniquementTactile;
        InteractionTypeNameDictionary["Uniquement souris (rotation avec molette)"] = InteractionType.UniquementSouris;
        // Same first-launch default as the game mode: First() takes the first key in enumeration
        // order.
        if (!PlayerPrefs.HasKey(InteractionTypeKey))
            CurrentInteractionTypeValue = InteractionTypeNameDictionary.First().Key;

        NavigationTypeNameDictionary = new Dictionary<string, NavigationType>();
        NavigationTypeNameDictionary["Progressif"] = NavigationType.Progressif;
        NavigationTypeNameDictionary["Libre"] = NavigationType.Libre;
        if (!PlayerPrefs.HasKey(NavigationTypeKey))
            CurrentNavigationTypeValue = NavigationTypeNameDictionary.First().Key;

        AideVisuelleCodeTypeNameDictionary = new Dictionary<string, AideVisuelCodeType>();
        AideVisuelleCodeTypeNameDictionary["Actions faites"]= AideVisuelCodeType.ActionsFaites;
        AideVisuelleCodeTypeNameDictionary["Actions faites et à faire"] = AideVisuelCodeType.ActionsFaitesEtAFaire;
        AideVisuelleCodeTypeNameDictionary["Aucune"] = AideVisuelCodeType.Aucune;
        if (!PlayerPrefs.HasKey(AideVisuelleCodeTypeKey))
            CurrentAideVisuellesCodeTypeValue = AideVisuelleCodeTypeNameDictionary.First().Key;


    }
    public static string CurrentGameModeValue
    {
        // The fallback label applies only while the key is absent, and it equals the first
        // dictionary entry.
        get { return PlayerPrefs.GetString(GameModeKey, "Erreurs permises"); }
        set { PlayerPrefs.SetString(GameModeKey, value); }
    }

    public static string CurrentInteractionTypeValue
    {
        get { return PlayerPrefs.GetString(InteractionTypeKey, "Objets tangibles (table) ou souris-clavier (ordi)"); }
        set { PlayerPrefs.SetString(InteractionTypeKey, value); }
    }

    public static string CurrentNavigationTypeValue
    {
        get { return PlayerPrefs.GetString(NavigationTypeKey, "Progressif"); }
        set { PlayerPrefs.SetString(NavigationTypeKey, value); }
    }

    public static string CurrentAideVisuellesCodeTypeValue
    {
        get
        {
            return PlayerPrefs.GetString(AideVisuelleCodeTypeKey, "Actions faites");
        }
        set
        {
            PlayerPrefs.SetString(AideVisuelleCodeTypeKey, value);
        }
    }

    public static GameMode CurrentGameMode
    {
        // Throws KeyNotFoundException when the saved label is not a key, for example after a label
        // was stored that the dictionary does not hold.
        get { return ModeNameDictionary[CurrentGameModeValue]; }
    }

    public static InteractionType CurrentInteractionType
    {
        get { return InteractionTypeNameDictionary[CurrentInteractionTypeValue]; }
    }

    public static NavigationType CurrentNavigationType
    {
        get { return NavigationTypeNameDictionary[CurrentNavigationTypeValue]; }
    }

    public static AideVisuelCodeType CurrentAideVisuelleCodeType
    {
        get
        {
            return AideVisuelleCodeTypeNameDictionary[CurrentAideVisuellesCodeTypeValue];
        }
    }
}
