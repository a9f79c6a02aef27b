// Stand-in for Unity's UI (UnityEngine.UI): Image, Text and Button keep their state; CrossFadeAlpha
// moves the CanvasRenderer's alpha over the frames that follow, or at once for 0 s.
using System;

namespace UnityEngine
{
    public class CanvasRenderer : Component
    {
        float alpha = 1;

        public float GetAlpha() => alpha;

        public void SetAlpha(float value) => alpha = value;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        Func<float, bool> fade;

        public CanvasRenderer canvasRenderer => GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>();

        /// <summary>
        /// ignoreTimeScale is unused in this stub; in Unity, true runs the fade on unscaled time.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            var renderer = canvasRenderer;
            Engine.fades.Remove(fade);
            if (duration <= 0)
            {
                renderer.SetAlpha(alpha);
                return;
            }
            float start = renderer.GetAlpha(), elapsed = 0;
            fade = dt =>
            {
                elapsed += dt;
                float t = Math.Min(elapsed / duration, 1);
                renderer.SetAlpha(start + (alpha - start) * t);
                return t >= 1;
            };
            Engine.fades.Add(fade);
        }
    }

    public class Image : Graphic
    {
        float fill = 1;

        public Sprite sprite { get; set; }
        public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
