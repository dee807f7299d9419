/*
 * A UI popup that, when shown, fades in a dimming background and scales up its content panel, and
 * reverses both when hidden, deactivating itself only after the shrink finishes. The isShowing
 * flag turns repeated Show or Hide calls into no-ops. On Start it reads the music and sound-effect
 * toggles from GameData, and toggle changes are written back to GameData and PlayerPrefs as 1 or
 * 0. It also opens and closes a separate settings panel and opens store pages, and most actions
 * play a button sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Popup : MonoBehaviour
{
    [SerializeField] Image background;
    [SerializeField] RectTransform uiContainer;
    /// <summary>
    /// This is the background's alpha when fully shown. Show and Hide tween between 0 and this
    /// value, replacing any alpha set on the image.
    /// </summary>
    [SerializeField] float backgroundAlpha = 0.35f;
    [SerializeField] float animationDuration = 350f;
    /// <summary>
    /// Show sets this true and Hide sets it false, so an animation already under way is not
    /// restarted.
    /// </summary>
    bool isShowing = false;
    public Toggle toggleMusic , toggleSFX;
    public GameObject settingPopup;
    void Start()
    {
        // GameData stores these flags as ints, and only exactly 1 counts as on.
        toggleMusic.isOn = (GameData.getInstance().isSoundOn == 1) ? true : false;
        toggleSFX.isOn = (GameData.getInstance().isSfxOn == 1) ? true : false;
    }

    public void openSettingPopup()
    {
        GameManager2.getInstance().playSfx("ButtonHit");
        settingPopup.SetActive(true);
    }

    public void closeSettingPopup()
    {
        GameManager2.getInstance().playSfx("ButtonHit");
        settingPopup.SetActive(false);
    }

    public void Show()
    {
        if (isShowing == true)
            return;

        GameManager2.getInstance().playSfx("ButtonHit");

        isShowing = true;
        // The object is activated before tweening so the popup is visible while it animates in.
        gameObject.SetActive(true);

        Color initialColor = this.background.color;
        Color finalColor = this.background.color;
        initialColor.a = 0f;
        finalColor.a = backgroundAlpha;
        // The start values are applied at once so the popup never appears at full size or opacity
        // before the tweens move it.
        this.background.color = initialColor;
        uiContainer.localScale = Vector3.zero;

        Tween.Colour(background, Tween.TweenStyle.EaseOut, initialColor, finalColor, animationDuration, Tween.LoopType.None);
        Tween.ScaleX(uiContainer, Tween.TweenStyle.EaseOut, 0f, 1f, animationDuration, Tween.LoopType.None);
        Tween.ScaleY(uiContainer, Tween.TweenStyle.EaseOut, 0f, 1f, animationDuration, Tween.LoopType.None);
    }

    public void OnToggle(Toggle toggle)
    {
        // This dispatches on the toggle GameObject's name. A toggle with any other name falls
        // through both cases and changes nothing.
        switch (toggle.gameObject.name)
        {
           
            case "ToggleMusic":
                GameManager2.getInstance().playSfx("ButtonHit");
                GameData.getInstance().isSoundOn = (toggle.isOn) ? 1 : 0;
                Debug.Log("sound");
                if (!toggle.isOn)
                {
                    GameManager2.getInstance().stopBGMusic();
                }
                else
                {
                    GameManager2.getInstance().playMusic("bgmusic", false);
                }
                PlayerPrefs.SetInt("sound", GameData.getInstance().isSoundOn);
                break;
            case "ToggleSfx":
                GameManager2.getInstance().playSfx("ButtonHit");
                GameData.getInstance().isSfxOn = toggle.isOn ? 1 : 0;

                // Turning effects off also stops any that are playing. Turning them on starts
                // nothing.
                if (!toggle.isOn)
                    GameManager2.getInstance().stopAllSFX();

                PlayerPrefs.SetInt("sfx", GameData.getInstance().isSfxOn);
                break;
               
        }
    }

    public void Hide()
    {
        if (isShowing == false)
            return;
        GameManager2.getInstance().playSfx("ButtonHit");
        isShowing = false;

        Color initialColor = this.background.color;
        Color finalColor = this.background.color;
        initialColor.a = backgroundAlpha;
        finalColor.a = 0f;
        this.background.color = initialColor;
        uiContainer.localScale = Vector3.one;

        Tween.Colour(background, Tween.TweenStyle.EaseOut, initialColor, finalColor, animationDuration, Tween.LoopType.None);
        Tween.ScaleX(uiContainer, Tween.TweenStyle.EaseOut, 1f, 0f, animationDuration, Tween.LoopType.None);
        // Only the Y tween carries the finish callback. All three tweens share the same duration
        // and style, so the popup deactivates once the panel reaches zero scale.
        Tween.ScaleY(uiContainer, Tween.TweenStyle.EaseOut, 1f, 0f, animationDuration, Tween.LoopType.None).SetFinishCallback(delegate
        {
            this.gameObject.SetActive(false);
        }, new object[0]);
    }

    /// <summary>
    /// Cross1 to Cross4 each play the button sound and then open a fixed store page through
    /// Application.OpenURL.
    /// </summary>
    public void Cross1()
    {
        GameManager2.getInstance().playSfx("ButtonHit");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.QuameDor.BerryCat");
    }
    public void Cross2()
    {
        GameManager2.getInstance().playSfx("ButtonHit");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.QuameDor.BowDefence");
    }
    public void Cross3()
    {
        GameManager2.getInstance().playSfx("ButtonHit");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.QuameDor.PenguinGo");
    }
    public void Cross4()
    {
        GameManager2.getInstance().playSfx("ButtonHit");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.QuameDor.Skull");
    }
}
