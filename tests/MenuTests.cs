/*
 * Tests the menu scene by typing commands through Play and reading the printed screen back. The
 * first test checks that the choices made in the menu are written to the prefs file: another load
 * context reads that file, and the game mode and interaction type are in force after play is
 * pressed. The second clears scores, edits and deletes the calibration file, and quits. The third
 * maps the stored French labels to their enum values.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Loader;
using EnumTypes;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void TheMenuStoresTheSessionAndTheChoicesThatPlayPutsInForce()
    {
        Play.Start("menu");
        var screen = Play.Do();
        Assert.Contains("[session] Table_", screen);
        // The "> " marker shows the selected entry, here step by step, which Play.Start sets by
        // default.
        Assert.Contains("[mode] 0 Erreurs permises | > 1 Pas à pas", screen);

        Play.Do("type session Lea", "select mode 2", "select navigation 1", "select aid 2", "select interaction 2");
        // Loading the assembly again in its own context gives it fresh static state, as a new
        // launch would have.
        var launch = new AssemblyLoadContext("a new launch").LoadFromAssemblyPath(typeof(GameModeManager).Assembly.Location);
        // Points the new context at this run's prefs file so that it reads back what the menu has
        // just stored.
        launch.GetType("UnityEngine.Engine").GetProperty("PlayerPrefsPath").SetValue(null, Engine.PlayerPrefsPath);
        Assert.Equal("Correction", launch.GetType("GameModeManager").GetProperty("CurrentGameModeValue").GetValue(null));
        Program.Start("menu");
        screen = Play.Do();
        Assert.Contains("[session] Lea", screen);
        Assert.Contains("> 1 Libre", screen);
        Assert.Contains("> 2 Aucune", screen);

        // Pressing play opens the grid scene with the stored mode label "Correction" in force as
        // GameMode.Automatic.
        screen = Play.Do("press play");
        Assert.Contains("scene grid", screen);
        Assert.Equal(GameMode.Automatic, GameModeManager.CurrentGameMode);
        Assert.Equal(InteractionType.UniquementSouris, GameModeManager.CurrentInteractionType);
        Assert.Contains("level19 settings", screen);
    }

    [Fact]
    public void TheMenuClearsScoresDeletesCalibrationsAndQuits()
    {
        Play.Start("menu");
        PlayerPrefs.SetInt("niveauCourant", 4);
        PlayerPrefs.SetInt("reussiteParNiveau3", 1);
        var calibration = Path.Combine(Play.Folder, "calibration.json");
        File.WriteAllText(calibration, "{\"1920x1080\":{\"Minimum\":1,\"Maximum\":2,\"Precision\":1},\"800x600\":{\"Minimum\":1,\"Maximum\":2,\"Precision\":1}}");
        Assert.Contains("calibrate(locked)", Play.Do());

        // Only the 1920x1080 entry is removed. The 800x600 entry stays, as the next asserts check.
        var screen = Play.Do("press clear-scores", "press delete-calibration", "touch 1 100 100 2 300 300", "release");
        Assert.False(PlayerPrefs.HasKey("niveauCourant") || PlayerPrefs.HasKey("reussiteParNiveau3"));
        Assert.DoesNotContain("1920x1080", File.ReadAllText(calibration));
        Assert.Contains("800x600", File.ReadAllText(calibration));
        Assert.Contains("calibrate check-calibration", screen);

        Play.Do("press delete-calibrations", "press quit");
        Assert.False(File.Exists(calibration));
        Assert.True(Engine.QuitRequested);
        // Resets the flag so that later tests do not see a quit that is still pending.
        typeof(Engine).GetProperty("QuitRequested").SetValue(null, false);
    }

    [Fact]
    public void TheStoredLabelsNameTheModes()
    {
        Play.Start("menu");
        GameModeManager.CurrentGameModeValue = "Libre";
        GameModeManager.CurrentNavigationTypeValue = "Libre";
        GameModeManager.CurrentAideVisuellesCodeTypeValue = "Actions faites et à faire";

        Assert.Equal(GameMode.Free, GameModeManager.CurrentGameMode);
        Assert.Equal(NavigationType.Libre, GameModeManager.CurrentNavigationType);
        Assert.Equal(AideVisuelCodeType.ActionsFaitesEtAFaire, GameModeManager.CurrentAideVisuelleCodeType);
        // "Free" is the enum name, not a stored label, so the lookup by label throws.
        GameModeManager.CurrentGameModeValue = "Free";
        Assert.Throws<KeyNotFoundException>(() => GameModeManager.CurrentGameMode);
    }
}
