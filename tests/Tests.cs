/*
 * Runs the scene driver on space-separated clicks with console output captured and matches it
 * against a regular expression. Static state, such as the stub PlayerPrefs, the GameManager2
 * instance and the running tweens, carries over between runs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
    [Theory]
    [InlineData("music Start music", "Start: .*music False, sfx True")]
    [InlineData("Show Show", "play ButtonHit\nShow: popup True, alpha 0.35, scale 1,.*\nShow:")]
    [InlineData("Show Hide Hide", "play ButtonHit\nHide: popup False, alpha 0, scale 0,.*\nHide:")]
    [InlineData("openSettingPopup closeSettingPopup", "ButtonHit\nopen.*settings True\n.*ButtonHit\nclose.*settings False")]
    [InlineData("sfx sfx", "play ButtonHit\nstop\nsfx: .*sfx False.*\nplay ButtonHit\nsfx: .*sfx True")]
    [InlineData("Cross1 Cross2 Cross3 Cross4", "(play ButtonHit\nopen https://play.google.com/store/apps/.*\nCross.*\n){4}")]
    public void Job(string clicks, string expected)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Scene.Main(clicks.Split(' '));
        Assert.Matches(expected, output.ToString());
    }

    [Fact]
    public void MusicToggle()
    {
        // The first run stores sound as 0, so in the second run the single click turns music back
        // on and bgmusic is expected to play.
        Job("music", "play ButtonHit\nsound\nstop.*\nmusic: .*music False");
        Assert.Equal(0, PlayerPrefs.GetInt("sound", 1));
        Job("music", "play bgmusic\nmusic: .*music True");
    }
}
