using UnityEngine;

/// <summary>The game's settings, read from PlayerPrefs on first use.</summary>
public class GameData
{
    static GameData instance;
    public int isSoundOn = PlayerPrefs.GetInt("sound", 1);
    public int isSfxOn = PlayerPrefs.GetInt("sfx", 1);

    public static GameData getInstance()
    {
        if (instance == null)
            instance = new GameData();
        return instance;
    }
}
