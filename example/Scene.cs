/*
 * Builds a popup with a background image, a container, two toggles and a hidden settings object,
 * sends it Start, then replays each click argument and prints the resulting state. After each
 * click it runs 25 frames of 0.02 s, which GameManager2 turns into 20 ms tween steps.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Does the engine's part: loads the scene, delivers clicks and runs frames.</summary>
public static class Scene
{
    public static void Main(string[] clicks)
    {
        Popup popup = new GameObject("Popup").AddComponent<Popup>();
        Image background = new GameObject("Background").AddComponent<Image>();
        RectTransform container = new GameObject("Container").AddComponent<RectTransform>();
        BindingFlags serialized = BindingFlags.Instance | BindingFlags.NonPublic;
        // These are non-public instance fields, so reflection sets them; a wrong name makes
        // GetField return null and SetValue throw.
        typeof(Popup).GetField("background", serialized).SetValue(popup, background);
        typeof(Popup).GetField("uiContainer", serialized).SetValue(popup, container);
        popup.toggleMusic = new GameObject("ToggleMusic").AddComponent<Toggle>();
        popup.toggleSFX = new GameObject("ToggleSfx").AddComponent<Toggle>();
        popup.settingPopup = new GameObject("SettingPopup");
        popup.settingPopup.SetActive(false);
        popup.gameObject.SetActive(false);
        popup.SendMessage("Start");
        Time.deltaTime = 0.02f;
        foreach (string click in clicks)
        {
            // "music" and "sfx" pick a toggle; any other click is sent to the popup as a method
            // name.
            Toggle toggle = click == "music" ? popup.toggleMusic : click == "sfx" ? popup.toggleSFX : null;
            if (toggle != null)
            {
                // The toggle is flipped before OnToggle runs, so OnToggle reads the new isOn
                // value.
                toggle.isOn = !toggle.isOn;
                popup.OnToggle(toggle);
            }
            else
                popup.SendMessage(click);
            // 25 frames of 20 ms make 500 ms, so tweens of that length or less have finished
            // before the line is printed.
            for (int frame = 0; frame < 25; frame++)
                GameManager2.getInstance().SendMessage("Update");
            Console.WriteLine($"{click}: popup {popup.gameObject.activeSelf}, alpha {background.color.a}, scale {container.localScale.x}, music {popup.toggleMusic.isOn}, sfx {popup.toggleSFX.isOn}, settings {popup.settingPopup.activeSelf}");
        }
    }
}
