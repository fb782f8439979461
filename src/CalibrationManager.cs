/*
 * Keeps calibration values in one JSON file in the streaming assets folder, with one entry per
 * screen resolution. Load, save and delete each read the whole file, act only on the current
 * resolution's entry, and write the whole file back. Removing the last entry deletes the file
 * itself, so CalibrationFileExists then reports false.
 */
using System.IO;
using JSONObject = JSONObjectLibrary.JSONObject;

public static class CalibrationManager
{
    public const string MinimumKey = "Minimum";
    public const string MaximumKey = "Maximum";
    public const string PrecisionKey = "Precision";

    private static string CalibrationPath
    {
        get
        {
            return Path.Combine(UnityEngine.Application.streamingAssetsPath, "calibration.json");
        }
    }

    public static string ResolutionKey
    {
        // Evaluated on every access, so a change of screen size selects another entry; a 1920 by
        // 1080 screen gives the key "1920x1080".
        get { return UnityEngine.Screen.width + "x" + UnityEngine.Screen.height; }
    }

    public static CalibrationConfiguration LoadConfiguration()
    {
        // Returns null when the file is absent or has no entry for the current resolution, which
        // CalibrationScript treats as not yet calibrated.
        if (!CalibrationFileExists())
        {
            return null;
        }
        string text = File.ReadAllText(CalibrationPath);
        JSONObject jsonObject = new JSONObject(text);
        if (!jsonObject.HasField(ResolutionKey))
        {
            return null;
        }
        JSONObject field = jsonObject.GetField(ResolutionKey);
        return new CalibrationConfiguration(field.GetField(MinimumKey).f, field.GetField(MaximumKey).f, field.GetField(PrecisionKey).f);
    }

    public static void SaveConfiguration(CalibrationConfiguration config)
    {
        // Starting from the existing file keeps the other resolutions' entries; SetField then
        // replaces any earlier entry for this one.
        JSONObject jsonObject = CalibrationFileExists() ? new JSONObject(File.ReadAllText(CalibrationPath)) : new JSONObject();
        JSONObject resolutionEntry = new JSONObject();
        resolutionEntry.SetField(MinimumKey, new JSONObject(config.Minimum));
        resolutionEntry.SetField(MaximumKey, new JSONObject(config.Maximum));
        resolutionEntry.SetField(PrecisionKey, new JSONObject(config.Precision));
        jsonObject.SetField(ResolutionKey, resolutionEntry);
        File.WriteAllText(CalibrationPath, jsonObject.Print(true));
    }

    public static void DeleteCurrentConfiguration()
    {
        if(!CalibrationFileExists())
        {
            return;
        }
        string text = File.ReadAllText(CalibrationPath);
        JSONObject jsonObject = new JSONObject(text);
        if(!jsonObject.HasField(ResolutionKey))
        {
            return;
        }
        jsonObject.RemoveField(ResolutionKey);
        if(jsonObject.keys.Count == 0)
        {
            File.Delete(CalibrationPath);
        }
        else
        {
            File.WriteAllText(CalibrationPath, jsonObject.Print(true));
        }
    }

    /// <summary>
    /// Removes the entries for all resolutions at once by deleting the file.
    /// </summary>
    public static void DeleteAllConfigurations()
    {
        if(CalibrationFileExists())
        {
            File.Delete(CalibrationPath);
        }
    }

    public static bool CalibrationFileExists()
    {
        return File.Exists(CalibrationPath);
    }
}
