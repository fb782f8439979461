/*
 * Covers the level selector and end-of-game screens, using PlayerPrefs keys for won levels,
 * per-level error counts and the current level. Won sets up a history before the menu starts; the
 * tests then check which buttons show which state, the tutorial popup, navigation modes, the
 * victory text and its bands by total errors, the code colouring aid and the settings passcode.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    static void Won(int levels, int errorsOnFirst)
    {
        // Marks levels 0 to levels − 1 as won and stores the error count for level 0 only.
        for (var n = 0; n < levels; n++) PlayerPrefs.SetInt("reussiteParNiveau" + n, 1);
        PlayerPrefs.SetInt("nbErreurParNiveau0", errorsOnFirst);
    }

    [Fact]
    public void LevelButtonsShowProgressAndAReachableLevelLoadsWithItsTutorial()
    {
        Play.Start("menu");
        Won(2, 3);
        PlayerPrefs.SetInt("niveauCourant", 2);
        GameModeManager.CurrentGameModeValue = "Pas à pas";
        var screen = Play.Do("press play");
        // The current level opens with its tutorial popup, and levels beyond it are locked in the
        // default navigation.
        Assert.Contains("level0[won with errors] level1[won] level2[current] level3(locked)", screen);
        Assert.Contains("[title] Instruction avec des Angles", screen);
        Assert.Contains("[image] anglesPopup", screen);

        // The locked level3 does not open, while level0 opens without a tutorial and shows its
        // best result, 3 errors, and the total over all levels, also 3.
        screen = Play.Do("press close-instruction", "press level3", "press level0");
        Assert.DoesNotContain("[title]", screen);
        Assert.Contains("  1 default   déplacer objet numéro 1 de 2 cases vers l'avant", screen);
        Assert.Contains("[best] Niveau réussi avec 3 erreurs", screen);
        Assert.Contains("[total] Cumul d'erreurs : 3", screen);
    }

    [Theory]
    [InlineData("Progressif", "level4(locked)")]
    [InlineData("Libre", "level4 ")]
    public void NavigationDecidesWhichLevelsAreOpen(string navigation, string level4)
    {
        Play.Start("menu");
        GameModeManager.CurrentNavigationTypeValue = navigation;

        // Progressive navigation locks level4, while free navigation shows it with no state.
        Assert.Contains(level4, Play.Do("press play"));
    }

    [Fact]
    public void TheLastLevelWonShowsTheTotalAndItsBand()
    {
        Play.Start("menu", "Correction");
        // Twenty errors on level 0 plus an error-free automatic win of level 19 give a total of
        // 20, which falls in the "tout a fait correct" band.
        Won(19, 20);
        PlayerPrefs.SetInt("niveauCourant", 19);

        var screen = Play.Do("press play", "wait 12");

        Assert.Contains("[victory-text] Félicitation, tu a finis tous les niveaux du jeu !\n    Tu as fais 20 erreurs en tout\n    Ton score est tout a fait correct.", screen);
        Assert.DoesNotContain("[victory-text]", Play.Do("press close-victory"));
    }

    [Fact]
    public void AReplayThatLowersTheTotalIntoABetterBandShowsItAgain()
    {
        Play.Start("menu", "Correction");
        // The errors start at 12 + 5 = 17; replaying level 19 without errors sets its count to 0
        // and brings the total to 12, which shows the popup again with the better band.
        Won(20, 12);
        PlayerPrefs.SetInt("nbErreurParNiveau19", 5);
        PlayerPrefs.SetInt("niveauCourant", 19);

        Play.Do("press play");
        // The popup is opened by hand first, so closing it shows that the later text comes from
        // the replay.
        Object.FindObjectsOfType<LevelSelectorScript>().Single().showPopupVictoire(99);

        var screen = Play.Do("press close-victory", "wait 12");

        Assert.Contains("Tu as fais 12 erreurs en tout\n    Ton score est digne des meilleurs", screen);
        Assert.Equal(0, PlayerPrefs.GetInt("nbErreurParNiveau19"));
    }

    [Fact]
    public void AReplayWithMoreErrorsKeepsTheBestCountAndAnnouncesNoImprovement()
    {
        Play.Start("menu");
        Won(20, 0);

        // The first right key is a wrong move and costs an error before the rewind, yet the stored
        // count of 0 is kept, so the total stays 0.
        var screen = Play.Do("press play", "click 904 88", "key right", "wait 3", "click 904 88", "key up", "key up", "key left", "key left", "key up", "key up", "key up", "wait 4.5");

        Assert.Contains("Tu as fais 0 erreurs en tout", screen);
        Assert.Equal(0, PlayerPrefs.GetInt("nbErreurParNiveau0"));
    }

    [Fact]
    public void WinningTheLastLevelWithEarlierLevelsLeftGoesOnToTheFirst()
    {
        Play.Start("menu", "Correction");
        // With no level won, winning level 19 returns to level 0 and saves it as the current
        // level.
        PlayerPrefs.SetInt("niveauCourant", 19);

        Assert.Contains("level0[current]", Play.Do("press play", "wait 12"));
        Assert.Equal(0, PlayerPrefs.GetInt("niveauCourant"));
    }

    [Theory]
    [InlineData(0, "perfectionniste")]
    [InlineData(14, "digne des meilleurs")]
    [InlineData(39, "tout a fait correct")]
    [InlineData(40, "pas très bon")]
    public void TheVictoryBandsFollowTheThresholds(int errors, string band)
    {
        Play.Start("grid", "Correction");
        Object.FindObjectsOfType<LevelSelectorScript>().Single().showPopupVictoire(errors);

        Assert.Contains(band, Play.Do());
    }

    [Theory]
    [InlineData("Actions faites et à faire", "  2 current   tourner")]
    [InlineData("Aucune", "  1 default   déplacer")]
    public void TheVisualAidColoursTheCode(string aid, string line)
    {
        Play.Start("menu");
        GameModeManager.CurrentAideVisuellesCodeTypeValue = aid;
        Play.Do("press play", "press close-instruction");

        Assert.Contains(line, Play.Do(Play.Click(1), "key up", "key up"));
    }

    [Fact]
    public void TheSettingsPasscodeLeadsBackToTheMenu()
    {
        Play.Start("grid");
        // Each digit pressed adds a star; cancel clears the entry, and the fourth digit of the
        // second entry leaves the grid for the menu, which shows the session name.
        var screen = Play.Do("press settings", "press digit 4", "press digit 1");
        Assert.Contains("[stars] **", screen);

        screen = Play.Do("press cancel", "press settings", "press digit 4", "press digit 2", "press digit 8");
        Assert.Contains("scene grid", screen);
        Assert.Contains("[stars] ***", screen);

        screen = Play.Do("press digit 4");
        Assert.Contains("scene menu", screen);
        Assert.Contains("[session] Table_", screen);
    }
}
