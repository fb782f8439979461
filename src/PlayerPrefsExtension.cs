/*
 * Stores booleans in PlayerPrefs as the ints 1 or 0. Reading treats only 1 as true, so a missing
 * key reads false unless a default is given.
 */
using UnityEngine;

public static class PlayerPrefsExtension
{
    public static void SetBool(string name, bool booleanValue)
    {
        PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
    }

    public static bool GetBool(string name)
    {
        return PlayerPrefs.GetInt(name) == 1;
    }

    public static bool GetBool(string name, bool defaultValue)
    {
        return PlayerPrefs.HasKey(name) ? GetBool(name) : defaultValue;
    }
}
