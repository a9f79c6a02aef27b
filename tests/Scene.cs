// The host's part in the tests: builds the objects a scene would hold and plays Unity's part
// (frames, contacts, drags).
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    /// <summary>Errors logged since the scene was made.</summary>
    public static readonly List<string> errors = new List<string>();

    static Scene() => Application.logMessageReceived += (message, stack, type) =>
    {
        if (type == LogType.Error) errors.Add(message);
    };

    /// <summary>An empty scene, with the saved and static game state at their starting values.</summary>
    public static void New()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        StaticVariables.resetAllVariables();
        StaticVariables.CharacterSelect = 3;
        StaticVariables.SurgeryNumber = 1;
        InterstitialAd.failLoads = false;
        InterstitialAd.loadCount = InterstitialAd.showCount = 0;
        AlternateAdCall.lastRequest = null;
        Input.mousePosition = Vector3.zero;
        errors.Clear();
        new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" }.transform.position = new Vector3(0, 0, -10);
    }

    /// <summary>A UI object with a shown Image and the given components; tweens start stopped.</summary>
    public static GameObject Ui(string name, params Type[] types)
    {
        var obj = new GameObject(name, typeof(RectTransform), typeof(Image));
        foreach (var type in types)
        {
            var component = obj.AddComponent(type);
            if (component is UITweener tween) tween.enabled = false;
        }
        return obj;
    }

    public static GameObject In(this GameObject obj, GameObject parent, float x = 0, float y = 0)
    {
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = new Vector3(x, y, 0);
        return obj;
    }

    public static GameObject Hide(this GameObject obj)
    {
        obj.GetComponent<Image>().enabled = false;
        return obj;
    }

    public static GameObject Lock(this GameObject obj)
    {
        obj.tag = "NotMove";
        return obj;
    }

    public static T Get<T>(this GameObject obj) => obj.GetComponent<T>();

    public static RectTransform Rect(this GameObject obj) => (RectTransform)obj.transform;

    public static bool Shown(this GameObject obj) => obj.GetComponent<Image>().enabled;

    public static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>SoundEffects with its AudioSource and a clip in each field.</summary>
    public static SoundEffectPlay Sounds()
    {
        var sounds = new GameObject("SoundEffects", typeof(AudioSource)).AddComponent<SoundEffectPlay>();
        foreach (var field in typeof(SoundEffectPlay).GetFields())
            field.SetValue(sounds, new AudioClip { name = field.Name });
        return sounds;
    }

    /// <summary>Physics' part: the trigger message reaches the target while both colliders are on.</summary>
    public static void Touch(GameObject tool, GameObject target, string message = "OnTriggerEnter2D")
    {
        var toolCollider = tool.GetComponent<Collider2D>();
        var targetCollider = target.GetComponent<Collider2D>();
        if (toolCollider && toolCollider.enabled && targetCollider && targetCollider.enabled && tool.activeInHierarchy && target.activeInHierarchy)
            target.SendMessage(message, toolCollider);
    }

    public static void Run(float seconds) => Engine.Run(seconds);

    public static void Step() => Engine.Step();
}
