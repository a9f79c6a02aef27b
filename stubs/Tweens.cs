// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenScale, TweenRotation): small
// working replacements that move a value between from and to over the frames that follow.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public Style style = Style.Once;
    public float duration = 1f;
    public float delay;

    readonly List<Action> onFinished = new List<Action>();
    float factor;
    int direction = 1;
    bool waiting = true;
    float enabledAt, startTime, lastTime;

    /// <summary>Called each time a Once tween reaches its end; the callbacks stay for later plays.</summary>
    public void AddOnFinished(Action callback) => onFinished.Add(callback);

    public void PlayForward() => Play(1);

    public void PlayReverse() => Play(-1);

    /// <summary>A stopped tween that already stands at the end of that direction stays as it is.</summary>
    void Play(int newDirection)
    {
        direction = newDirection;
        if (!enabled && factor == (newDirection > 0 ? 1 : 0)) return;
        enabled = true;
        OnEnable();
    }

    /// <summary>A play starts when it is asked for; the delay is read on the next frame.</summary>
    void OnEnable()
    {
        waiting = true;
        enabledAt = Time.time;
    }

    void Update()
    {
        if (waiting)
        {
            waiting = false;
            startTime = lastTime = enabledAt + delay;
        }
        if (Time.time < startTime - 1e-5f) return;
        float dt = Time.time - lastTime;
        lastTime = Time.time;
        factor += direction * (duration > 0 ? dt / duration : 1);
        if (style == Style.Once && (direction > 0 ? factor >= 1 : factor <= 0))
        {
            factor = direction > 0 ? 1 : 0;
            Apply(factor);
            enabled = false;
            foreach (var callback in onFinished.ToArray()) callback();
            return;
        }
        if (style == Style.Loop) factor -= (float)Math.Floor(factor);
        if (style == Style.PingPong && (factor > 1 || factor < 0))
        {
            factor = factor > 1 ? 2 - factor : -factor;
            direction = -direction;
        }
        Apply(factor);
    }

    protected abstract void Apply(float t);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    protected override void Apply(float t) => transform.localPosition = Vector3.Lerp(from, to, t);
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;

    protected override void Apply(float t) => transform.localScale = Vector3.Lerp(from, to, t);
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;

    protected override void Apply(float t) => transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, t));
}
