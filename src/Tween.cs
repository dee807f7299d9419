/*
 * Keeps a static list of running tweens, each a setter closure with a duration and elapsed time in
 * milliseconds. A tween joins the list when it is built and leaves it when its time is up, and
 * then its finish callback runs. Update advances every tween by the same step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Eases a value over a duration in milliseconds.</summary>
public class Tween
{
    public enum TweenStyle { EaseOut }
    public enum LoopType { None }

    static List<Tween> running = new List<Tween>();
    Action<float> apply;
    float duration, elapsed;
    Action finish;

    Tween(Action<float> apply, float duration)
    {
        this.apply = apply;
        this.duration = duration;
        running.Add(this);
    }

    public static Tween Colour(Image image, TweenStyle style, Color from, Color to, float duration, LoopType loop)
    {
        return new Tween(t => image.color = Color.Lerp(from, to, t), duration);
    }

    public static Tween ScaleX(RectTransform transform, TweenStyle style, float from, float to, float duration, LoopType loop)
    {
        // Only x is interpolated, and y and z are reread on each step, so a ScaleY on the same
        // transform is not undone.
        return new Tween(t => transform.localScale = new Vector3(from * (1 - t) + to * t, transform.localScale.y, transform.localScale.z), duration);
    }

    public static Tween ScaleY(RectTransform transform, TweenStyle style, float from, float to, float duration, LoopType loop)
    {
        return new Tween(t => transform.localScale = new Vector3(transform.localScale.x, from * (1 - t) + to * t, transform.localScale.z), duration);
    }

    public Tween SetFinishCallback(Action<object[]> callback, object[] parameters)
    {
        finish = () => callback(parameters);
        return this;
    }

    public static void Update(float deltaTime)
    {
        // Walking a copy lets finish callbacks start tweens without breaking the loop, and tweens
        // started that way first move on the next Update.
        foreach (Tween tween in running.ToArray())
        {
            // The clamp makes the last step land exactly on duration, so the equality test below
            // ends the tween.
            tween.elapsed = Math.Min(tween.elapsed + deltaTime, tween.duration);
            float t = tween.elapsed / tween.duration;
            // Quadratic ease-out: t = 0.5 gives 0.75.
            tween.apply(1 - (1 - t) * (1 - t));
            if (tween.elapsed == tween.duration)
            {
                running.Remove(tween);
                tween.finish?.Invoke();
            }
        }
    }
}
