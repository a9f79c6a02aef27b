// The parts every treatment scene holds, and Unity's part for dragging a tray.
using UnityEngine;
using UnityEngine.UI;
using static Scene;

static class Treatment
{
    public static TouchTools tools;

    /// <summary>Sounds, music, menu buttons, hints, the star particles, the Final screen button
    /// and TouchTools on ControllerObject.</summary>
    public static TouchTools Base(int music = 0)
    {
        New();
        PlayerPrefs.SetInt("Music", music);
        Sounds();
        foreach (var name in new[] { "BackgroundMusic", "CottonRubSound", "LazerSound", "SpraySound", "InjectionSound", "TimerSound" })
            new GameObject(name, typeof(AudioSource));
        Ui("SoundButton");
        Ui("HomeButton");
        Ui("SettingButton", typeof(Button));
        Ui("ArrowHint", typeof(TweenPosition));
        foreach (var hint in new[] { "ArrowHint1", "PointHandHint", "PointHandHint2", "AppliedHint", "HandHint", "CircleHint2" })
            Ui(hint, typeof(TweenPosition)).Hide();
        Ui("CircleHint", typeof(TweenRotation)).Hide();
        new GameObject("StarParticles", typeof(RectTransform), typeof(ParticleSystem));
        Ui("FinalScreenButton").Hide();
        return tools = new GameObject("ControllerObject").AddComponent<TouchTools>();
    }

    /// <summary>A tray in its slot, locked or not, with its hidden children (in hand first), each
    /// with a collider.</summary>
    public static GameObject Tray(string name, GameObject layer, float x, float y, bool locked, params string[] children)
    {
        var tray = Ui(name, typeof(BoxCollider2D)).In(layer, x, y);
        if (locked) tray.Lock();
        foreach (var child in children) Ui(child, typeof(BoxCollider2D)).In(tray).Hide();
        return tray;
    }

    /// <summary>A target: an image with its trigger collider and collisionDetect.</summary>
    public static GameObject Target(string name, GameObject layer, float x, float y, bool colliderOn = true)
    {
        var target = Ui(name, typeof(BoxCollider2D), typeof(collisionDetect)).In(layer, x, y);
        target.Get<BoxCollider2D>().enabled = colliderOn;
        return target;
    }

    public static void PickUp(GameObject tray) => tools.BeginDrag(tray.Rect());

    public static void DragTo(GameObject tray, float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        tools.Drag(tray.Rect());
    }

    public static void Drop(GameObject tray) => tools.EndDrag(tray.Rect());

    /// <summary>Picks the tray up, moves it, lets its tool touch the target, lets go, runs a frame.</summary>
    public static void Apply(string tray, string tool, string target)
    {
        PickUp(Find(tray));
        DragTo(Find(tray), 100, 50);
        Touch(Find(tool), Find(target));
        Drop(Find(tray));
        Scene.Step();
    }

    /// <summary>Touches the target with the tool a frame at a time until the tool or its tray is
    /// locked, the target's collider is gone, or the most strokes are made; returns the strokes.</summary>
    public static int Strokes(GameObject tool, GameObject target, string message = "OnTriggerEnter2D", int most = 200)
    {
        int strokes = 0;
        while (tool.tag != "NotMove" && tool.transform.parent.tag != "NotMove" && target.GetComponent<BoxCollider2D>() && strokes < most)
        {
            Touch(tool, target, message);
            Scene.Step();
            strokes++;
        }
        return strokes;
    }

    /// <summary>Calls a drag handler frame after frame with the pointer moving by (dx, dy).</summary>
    public static void Pull(GameObject handle, System.Action<RectTransform> handler, int frames, float dx, float dy)
    {
        for (int i = 0; i < frames; i++)
        {
            Input.mousePosition += new Vector3(dx, dy, 0);
            handler(handle.Rect());
            Scene.Step();
        }
    }

    public static string At(this GameObject obj) => ((Vector2)obj.transform.localPosition).ToString();

    public static string Pos(float x, float y) => new Vector2(x, y).ToString();
}
