/*
 * Lazily creates one object with two audio sources, one for looping music and one for one-shot
 * effects, and loads clips from Resources by name. Each frame's Update becomes a Tween step in
 * milliseconds.
 */
using UnityEngine;

/// <summary>Plays music and sound effects, and moves the tweens on each frame.</summary>
public class GameManager2 : MonoBehaviour
{
    static GameManager2 instance;
    AudioSource music, sfx;

    public static GameManager2 getInstance()
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject("GameManager2");
            instance = gameObject.AddComponent<GameManager2>();
            // Music uses the first source and effects the second, so stopping one leaves the other
            // playing.
            instance.music = gameObject.AddComponent<AudioSource>();
            instance.sfx = gameObject.AddComponent<AudioSource>();
        }
        return instance;
    }

    void Update()
    {
        Tween.Update(Time.deltaTime * 1000f);
    }

    public void playSfx(string name)
    {
        sfx.PlayOneShot(Resources.Load<AudioClip>(name));
    }

    public void playMusic(string name, bool loop)
    {
        music.clip = Resources.Load<AudioClip>(name);
        music.loop = loop;
        music.Play();
    }

    public void stopBGMusic()
    {
        music.Stop();
    }

    public void stopAllSFX()
    {
        sfx.Stop();
    }
}
