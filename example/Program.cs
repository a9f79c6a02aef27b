// The start: plays the engine's part for the character selection screen (SelectionScipt) and
// prints what a player would see. The first argument, if given, is the saved Music (0 on, 1 off).
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

PlayerPrefs.SetInt("Music", args.Length > 0 ? int.Parse(args[0]) : 0);

GameObject Ui(string name, Transform parent = null)
{
    var obj = new GameObject(name, typeof(RectTransform), typeof(Image));
    // Setting the parent keeps the world position, so a child made under a parent standing at
    // (900, 0, 0) gets the local position (-900, 0, 0).
    obj.transform.parent = parent;
    return obj;
}

TweenPosition Slide(GameObject obj, Vector3 from, Vector3 to)
{
    // The tween starts disabled, so Engine.Step skips its Update until something enables or plays
    // it, and the object waits at from.
    var tween = obj.AddComponent<TweenPosition>();
    (tween.from, tween.to, tween.duration, tween.enabled) = (from, to, 0.5f, false);
    obj.transform.localPosition = from;
    return tween;
}

var effects = new GameObject("SoundEffects", typeof(AudioSource)).AddComponent<SoundEffectPlay>();
effects.buttonSound = new AudioClip { name = "click" };
var music = new GameObject("BackgroundMusic", typeof(AudioSource)).GetComponent<AudioSource>();
var soundButton = Ui("SoundButton").GetComponent<Image>();
Ui("HomeButton");
Ui("SettingButton").AddComponent<Button>();
for (int i = 1; i <= 4; i++)
{
    var character = Ui("Character" + i);
    // Only Character1's slide runs. Enabling it calls OnEnable at time 0, and each 0.02 s frame
    // then adds 0.04 to its factor, so it reaches x = 0 after 25 frames, which is 0.5 s.
    Slide(character, new Vector3(900, 0, 0), Vector3.zero).enabled = i == 1;
    // eyesClose is each character's first child and starts hidden.
    Ui("eyesClose" + i, character.transform).GetComponent<Image>().enabled = false;
    var popup = Ui("Popup" + i).AddComponent<TweenScale>();
    (popup.from, popup.duration, popup.enabled, popup.transform.localScale) = (Vector3.zero, 0.5f, false, Vector3.zero);
    Slide(Ui("DiseaseText" + i), new Vector3(0, -600, 0), new Vector3(0, -300, 0));
}
// The screen script is added last: its Start runs on the first Engine.Step, when all the objects
// above already exist.
new GameObject("Screen").AddComponent<SelectionScipt>();

bool blinked = false;
void Frames(float seconds)
{
    for (float t = 0; t < seconds; t += 0.02f)
    {
        Engine.Step();
        blinked |= GameObject.Find("eyesClose1") is GameObject eyes && eyes.GetComponent<Image>().enabled;
    }
}
// First throws when no character stands exactly at x = 0, as happens while one is sliding.
string InView() => Enumerable.Range(1, 4).Select(i => GameObject.Find("Character" + i))
    .First(c => c.transform.localPosition.x == 0).name;

Frames(2);
Console.WriteLine("Music playing: " + music.isPlaying + ", sound button icon: " + soundButton.sprite?.name);
int surgery = StaticVariables.SurgeryNumber;
Console.WriteLine("Surgery " + surgery + ": Popup" + surgery + " scale " + GameObject.Find("Popup" + surgery).transform.localScale
    + ", DiseaseText" + surgery + " at " + GameObject.Find("DiseaseText" + surgery).transform.localPosition);
Console.WriteLine("In view: " + InView() + ", its eyes blinked: " + blinked + ", interstitials requested: " + InterstitialAd.loadCount);

GameObject.Find("Screen").GetComponent<SelectionScipt>().RightArrowButton();
Frames(2);
Console.WriteLine("After the right arrow, in view: " + InView() + ", new surgery: " + StaticVariables.SurgeryNumber);

GameObject.Find("Screen").GetComponent<SelectionScipt>().LoadLevel();
// Application.LoadLevel takes effect only at the end of a Step, so at least one frame must run
// before loadedLevelName changes.
Frames(0.1f);
Console.WriteLine("Play: character " + StaticVariables.CharacterSelect + " saved, interstitial shown: " + InterstitialAd.showCount
    + ", fallback asked: " + (AlternateAdCall.lastRequest ?? "no") + ", level loaded: " + Application.loadedLevelName);
