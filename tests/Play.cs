using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Starts a scene of the player on a fresh copy of the game's data and types its commands.</summary>
public static class Play
{
    public static string Folder;

    public static void Start(string scene, string mode = "Pas à pas", string interaction = null)
    {
        Folder = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
        var source = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories).Where(f => !f.EndsWith(".xml")))
        {
            var target = Path.Combine(Folder, Path.GetRelativePath(source, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        Application.streamingAssetsPath = Folder;
        Engine.PlayerPrefsPath = Path.Combine(Folder, "prefs.json");
        Engine.ReleaseAll();
        GameModeManager.CurrentGameModeValue = mode;
        if (interaction != null) GameModeManager.CurrentInteractionTypeValue = interaction;
        Program.Start(scene);
    }

    /// <summary>Runs the commands, then returns the screen as `show` prints it.</summary>
    public static string Do(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
        return View.Show();
    }

    /// <summary>Where the player clicks to select piece N: the screen position `show` gives.</summary>
    public static string Click(int piece)
    {
        var screen = Camera.main.WorldToScreenPoint(TangibleObjectScript.FindTangibleObject(piece).transform.position);
        return "click " + screen.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + screen.y.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
