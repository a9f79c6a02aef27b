// Stand-in for iTween: MoveTo and ScaleTo really move or scale the target, from where it stands
// once the delay is over, to the values given with Hash, over the given time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    bool scale, local, begun;
    Hashtable args;
    float time, delay, launched;
    Vector3 start, target;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, false);

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, true);

    static void Launch(GameObject target, Hashtable args, bool scale)
    {
        var tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.args = args;
        tween.local = args["islocal"] is bool isLocal && isLocal;
        tween.time = Number(args, "time", 1);
        tween.delay = Number(args, "delay", 0);
        tween.launched = Time.time;
    }

    static float Number(Hashtable args, string key, float otherwise) =>
        args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    Vector3 Value
    {
        get => scale ? transform.localScale : local ? transform.localPosition : transform.position;
        set
        {
            if (scale) transform.localScale = value;
            else if (local) transform.localPosition = value;
            else transform.position = value;
        }
    }

    void Update()
    {
        float elapsed = Time.time - launched;
        if (elapsed < delay) return;
        if (!begun)
        {
            begun = true;
            start = Value;
            // Only "position" and "x" are read here, for ScaleTo too; real iTween also reads "y"
            // and "z", and its ScaleTo takes "scale".
            target = args["position"] is Vector3 position ? position : start;
            target.x = Number(args, "x", target.x);
        }
        float t = time > 0 ? Math.Min((elapsed - delay) / time, 1) : 1;
        // The stub moves in a straight linear step; real iTween eases with easeOutExpo unless an
        // easetype is given.
        Value = Vector3.Lerp(start, target, t);
        if (t >= 1) Destroy(this);
    }
}
