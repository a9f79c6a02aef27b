/*
 * Drives the eye treatment scene with xUnit. Eye builds the face with four characters' closed
 * eyes, the first screen's trays and targets, and an inactive inner screen with two tool rows. The
 * full test goes tissue, injection, cloth, light, marker, cotton, laser, drag, four lash cuts,
 * drag, gel and eyebrow. The shorter tests cover the blinking, the marker and laser sweeps, and
 * the lash order, switching screens and tags by hand to start mid-way.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static Treatment;

public class EyeTests
{
    /// <summary>
    /// eyes is Closed3, the closed eyes the tests watch; inner is the second screen, switched on by
    /// the tests or after the light is applied.
    /// </summary>
    static GameObject eyes, inner;

    /// <summary>EyeTreatmentScene: the face with the characters' closed eyes and the eyebrow, the
    /// first screen's trays and targets, and the inner screen with its two tool rows.</summary>
    static void Eye()
    {
        Base();
        tools.gameObject.AddComponent<EyeBlink>();
        var face = Ui("Patient");
        for (int i = 1; i <= 4; i++) Ui("Closed" + i).In(Ui("Character" + i).In(face)).Hide();
        eyes = Find("Closed3");
        Target("EyeBrow", face, 0, 150).Hide();
        var first = Ui("FirstScreen");
        Target("TissueClean", first, 20, 60);
        Target("EyeInjColl", first, -20, 80);
        Target("ClothColl", first, 0, -100);
        Ui("Chadar").In(first).Hide();
        // The tissue tray gets a disabled back-and-forth slide from x -60 to 80 at y -40; the full
        // test expects it enabled while the tissue wipes.
        var wipe = Tray("TissueBoxTrayEyes", first, -145, 140, false, "TissueMoveEyes").AddComponent<TweenPosition>();
        (wipe.from, wipe.to, wipe.style, wipe.enabled) = (new Vector3(-60, -40, 0), new Vector3(80, -40, 0), UITweener.Style.PingPong, false);
        var syringe = Tray("InjectionTrayEyes", first, 110, 99, true, "InjectionMoveEyes").transform.GetChild(0).gameObject;
        Ui("inject3").In(syringe, 0, 191);
        Ui("inject4").In(syringe);
        syringe.SetActive(false);
        Tray("ClothTray", first, 212, 93, false);
        // TopLight's scale tween starts disabled and is expected to be on once the injection is
        // done.
        Tray("TopLight", first, -148, 326, true, "LightOn").AddComponent<TweenScale>().enabled = false;
        inner = Ui("Inner");
        // LightColl's Tool1Show is the inner screen, which the full test finds active after the
        // light is applied.
        Target("LightColl", first, 50, 250).Get<collisionDetect>().Tool1Show = inner;
        Ui("Centre").In(inner, 0, 0);
        Target("MarkerMark", inner, -100, 40).Get<Image>().fillAmount = 0;
        Target("CottonInjury", inner, -100, 40, false).Hide();
        Target("LazerEyesInjury", inner, -100, 40, false).Get<Image>().fillAmount = 0;
        Ui("Injury").In(Ui("DragInjury").In(inner)).Hide();
        // Lashes sit at x -45, -15, 15 and 45 (i * 30 - 75) with gravity 0; a cut lash is expected
        // to have gravity 1.
        for (int i = 1; i <= 4; i++) Target("Lashes" + i, inner, i * 30 - 75, 60, false).Hide().AddComponent<Rigidbody2D>().gravityScale = 0;
        Target("Cream", inner, 0, 30).Hide();
        Ui("Spread").In(Ui("CreamSpread").In(inner)).Hide();
        Ui("Hand").In(Ui("Watch").In(inner).Hide()).Hide();
        // Both rows are handed to tools; after the first injury drag the test expects row 1 off
        // and row 2 on.
        var row1 = tools.EyesTools1 = Ui("EyesTools1").In(inner);
        var row2 = tools.EyesTools2 = Ui("EyesTools2").In(inner);
        // The marker starts turned 325° about z, the angle it must be back at after a full sweep.
        Tray("Marker", row1, -211, -376, false).transform.localRotation = Quaternion.Euler(0, 0, 325);
        Tray("CottonTrayEyes", row1, -29, -419, true, "CottonMoveEyes");
        Tray("LazerTrayEyes", row1, 196, -397, true, "LazerHandle");
        Ui("LazerLightEyes", typeof(BoxCollider2D)).In(Find("LazerHandle")).Hide();
        Tray("ScissorTray", row2, -213, -386, false, "scissor1", "scissor2");
        Tray("GelTray", row2, 0, -386, true, "GelMove");
        Ui("GelTube").In(Find("GelMove")).Hide();
        Tray("EyeBrowTray", row2, 239, -386, true, "EyeBrowInHand");
        row2.SetActive(false);
        inner.SetActive(false);
        Step();
    }

    /// <summary>
    /// Sets the mouse at x 900 and pulls the handle frames + 1 times by (-5, 0), so Sweep(42) is 43
    /// pulls.
    /// </summary>
    static void Sweep(string handle, System.Action<RectTransform> drag, int frames)
    {
        Input.mousePosition = new Vector3(900, 0, 0);
        Pull(Find(handle), drag, frames + 1, -5, 0);
    }

    /// <summary>
    /// Returns DragBack 2.1 s after the scissors are applied to the lash; the tests expect it to be
    /// true after the fourth cut.
    /// </summary>
    static bool Cut(int lash)
    {
        Apply("ScissorTray", "ScissorTray", "Lashes" + lash);
        Run(2.1f);
        return StaticVariables.DragBack;
    }

    [Fact]
    public void EyeTreatmentRunsFromTheTissueToTheFinalButton()
    {
        Eye();
        PickUp(Find("TissueBoxTrayEyes"));
        Touch(Find("TissueMoveEyes"), Find("TissueClean"));
        Assert.Equal(Pos(20, -40), Find("TissueBoxTrayEyes").At());
        Assert.True(eyes.Shown());
        // At 2.9 s the tissue is still wiping with the eyes shut; 0.8 s later the tray is back and
        // the stars play.
        Run(2.9f);
        Assert.True(Find("TissueBoxTrayEyes").Get<TweenPosition>().enabled);
        Assert.True(eyes.Shown());
        Run(0.8f);
        Assert.True(Find("StarParticles").Get<ParticleSystem>().isPlaying);
        Assert.Equal(Pos(-145, 140), Find("TissueBoxTrayEyes").At());
        Assert.Equal("Untagged", Find("InjectionTrayEyes").tag);

        Apply("InjectionTrayEyes", "InjectionMoveEyes", "EyeInjColl");
        Input.mousePosition = new Vector3(0, 600, 0);
        Pull(Find("inject3"), tools.injectionFillingDrag, 46, 0, -5);
        Run(0.6f);
        Assert.Equal(Pos(110, 99), Find("InjectionTrayEyes").At());
        Assert.False(Find("CircleHint").Get<TweenRotation>().enabled);
        Assert.True(Find("PointHandHint").Get<TweenPosition>().enabled);
        Assert.Equal(Pos(228, 73), ((Vector2)Find("PointHandHint").Get<TweenPosition>().to).ToString());
        Assert.Equal("Untagged", Find("TopLight").tag);
        Assert.True(Find("TopLight").Get<TweenScale>().enabled);

        Apply("ClothTray", "ClothTray", "ClothColl");
        Assert.Equal(Pos(0, -100), Find("ClothTray").At());
        Assert.True(Find("Chadar").Shown());

        // The light's scale is set to 1.1 by hand and must still be 1.1 after the light is
        // applied.
        Find("TopLight").transform.localScale = new Vector3(1.1f, 1.1f, 1);
        Apply("TopLight", "TopLight", "LightColl");
        Run(0.5f);
        Assert.Equal(1.1f, Find("TopLight").transform.localScale.x);
        Assert.Equal(Pos(160, 250), Find("TopLight").At());
        Assert.True(Find("LightOn").Shown());
        Run(1.1f);
        // Find gives nothing for FirstScreen and finds Inner.
        Assert.False(Find("FirstScreen"));
        Assert.True(Find("Inner"));

        Apply("Marker", "Marker", "MarkerMark");
        Sweep("Marker", tools.MarkerDrag, 42);
        Assert.Equal(1, Find("MarkerMark").Get<Image>().fillAmount);
        Run(0.6f);
        Assert.Equal(Pos(-211, -376), Find("Marker").At());
        Assert.True(Find("CottonInjury").Get<BoxCollider2D>().enabled);
        Assert.Equal("Untagged", Find("CottonTrayEyes").tag);

        PickUp(Find("CottonTrayEyes"));
        Strokes(Find("CottonMoveEyes"), Find("CottonInjury"));
        // The marker line is gone as soon as the cotton strokes end, before the tray returns.
        Assert.Equal(0, Find("MarkerMark").Get<CanvasRenderer>().GetAlpha());
        Run(1);
        Assert.Equal(Pos(-29, -419), Find("CottonTrayEyes").At());
        Assert.True(Find("Watch").Shown());
        Assert.True(Find("TimerSound").Get<AudioSource>().isPlaying);
        Run(1.2f);
        Assert.False(Find("Watch").Shown());
        Assert.Equal(0, Find("CottonInjury").Get<CanvasRenderer>().GetAlpha(), 3);
        Assert.True(Find("LazerEyesInjury").Get<BoxCollider2D>().enabled);

        Apply("LazerTrayEyes", "LazerLightEyes", "LazerEyesInjury");
        // The laser tray's position at its stop must become the from of its return tween.
        var stop = Find("LazerTrayEyes").transform.localPosition;
        Sweep("LazerHandle", tools.LazerDrag, 51);
        Assert.Equal(1, Find("LazerEyesInjury").Get<Image>().fillAmount);
        Assert.Equal(stop.ToString(), Find("LazerTrayEyes").Get<TweenPosition>().from.ToString());
        Run(0.8f);
        Assert.Equal(Pos(196, -397), Find("LazerTrayEyes").At());
        Assert.True(StaticVariables.DragForward);
        Assert.True(Find("HandHint").Shown());

        tools.InjuryDragScale(Find("DragInjury").Rect());
        Run(1.1f);
        // After the injury drag, all four lashes are fully shown and Lashes1's collider is on.
        Assert.All(Enumerable.Range(1, 4), i => Assert.Equal(1, Find("Lashes" + i).Get<CanvasRenderer>().GetAlpha()));
        Assert.True(Find("Lashes1").Get<BoxCollider2D>().enabled);
        Assert.False(tools.EyesTools1.activeSelf);
        Assert.True(tools.EyesTools2.activeSelf);

        Run(0.28f); // cuts started from here once left the tray at the end of its return tween
        for (int i = 1; i <= 4; i++)
        {
            var lash = Find("Lashes" + i);
            // Only the fourth cut gives DragBack true, and every cut lash gets gravity 1 with the
            // scissors back on their tray.
            Assert.Equal(i == 4, Cut(i));
            Assert.Equal(1, lash.Get<Rigidbody2D>().gravityScale);
            Assert.Equal(Pos(-213, -386), Find("ScissorTray").At());
        }
        Run(1.5f);
        // 1.5 s after the last cut, Lashes1 is gone and the hand hint is shown again.
        Assert.False(Find("Lashes1"));
        Assert.True(Find("HandHint").Shown());

        tools.InjuryDragScale(Find("DragInjury").Rect());
        Run(0.6f);
        Assert.Equal(0, Find("Injury").Get<CanvasRenderer>().GetAlpha());
        Assert.False(Find("DragInjury").Shown());
        Assert.Equal("Untagged", Find("GelTray").tag);

        PickUp(Find("GelTray"));
        Assert.False(Find("ArrowHint").Shown());
        Touch(Find("GelMove"), Find("Cream"));
        Step();
        Assert.True(Find("GelTube").Shown());
        Run(1);
        Assert.Equal(1, Find("Cream").Get<CanvasRenderer>().GetAlpha(), 3);
        Run(1);
        Assert.Equal(0, Find("LazerEyesInjury").Get<CanvasRenderer>().GetAlpha(), 3);
        Assert.Equal(Pos(0, -386), Find("GelTray").At());
        Assert.True(StaticVariables.GelSpreadVariable);
        tools.GelCreamPointerDown(Find("Cream").Rect());
        Run(1.05f);
        // The spread has mostly faded in at 1.05 s, with alpha between 0.9 and 1.
        Assert.InRange(Find("Spread").Get<CanvasRenderer>().GetAlpha(), 0.9f, 1f);
        Run(0.1f);
        Assert.True(Find("Watch").Shown());
        Run(1.5f);
        Assert.Equal("Untagged", Find("EyeBrowTray").tag);

        Apply("EyeBrowTray", "EyeBrowTray", "EyeBrow");
        Assert.True(Find("EyeBrow").Shown());
        Assert.True(Find("FinalScreenButton").Shown());
        Assert.True(eyes.Shown());
        Assert.Empty(errors);
    }

    [Fact]
    public void EyesBlinkUntilStoppedAndStayClosedEvenMidBlink()
    {
        Eye();
        // Blinking: the closed-eye image is hidden at 1.4 s, shown at 1.6 s, hidden at 1.9 s and
        // shown again at 3.6 s; after the tissue sets EyeBlinkStop, it stays shown for 4 s.
        Run(1.4f);
        Assert.False(eyes.Shown());
        Run(0.2f);
        Assert.True(eyes.Shown());
        Run(0.3f);
        Assert.False(eyes.Shown());
        Run(1.7f);
        Assert.True(eyes.Shown());
        Apply("TissueBoxTrayEyes", "TissueMoveEyes", "TissueClean");
        Assert.True(StaticVariables.EyeBlinkStop);
        Run(4);
        Assert.True(eyes.Shown());
    }

    [Fact]
    public void MarkerAndLaserSweepsFinishOnTheAngleAndFillTheMark()
    {
        // Each pair rebuilds the scene. For the marker, 42 pulls leave the mark between 0.8 and
        // just under 1 with no return tween yet, and the 43rd pull fills it, restores the 325°
        // angle and adds the tween. The laser needs 52 pulls and ends at angle 0.
        foreach (var (tray, tool, target, handle, frames) in new[]
        {
            ("Marker", "Marker", "MarkerMark", "Marker", 42), ("LazerTrayEyes", "LazerLightEyes", "LazerEyesInjury", "LazerHandle", 51)
        })
        {
            Eye();
            Find("FirstScreen").SetActive(false);
            inner.SetActive(true);
            Find(tray).tag = "Untagged";
            Find(target).Get<BoxCollider2D>().enabled = true;
            Apply(tray, tool, target);
            System.Action<RectTransform> drag = handle == "Marker" ? tools.MarkerDrag : tools.LazerDrag;
            Sweep(handle, drag, frames - 1);
            Assert.InRange(Find(target).Get<Image>().fillAmount, 0.8f, 0.9999999f);
            Assert.Null(Find(tray).Get<TweenPosition>());
            Pull(Find(handle), drag, 1, -5, 0);
            Assert.Equal(1, Find(target).Get<Image>().fillAmount);
            Assert.Equal(handle == "Marker" ? 325 : 0, Find(handle).transform.localEulerAngles.z);
            Assert.NotNull(Find(tray).Get<TweenPosition>());
        }
    }

    [Fact]
    public void LashesAreCutOnlyInOrderAndTheFourthHandsOnTheDragBack()
    {
        Eye();
        Find("FirstScreen").SetActive(false);
        inner.SetActive(true);
        tools.EyesTools2.SetActive(true);
        Find("Lashes1").Get<BoxCollider2D>().enabled = true;
        // Cutting Lashes2 first counts nothing and leaves the scissors Untagged; cuts 1 to 3 then
        // give no DragBack, and the fourth cut gives it and locks the tray.
        Assert.False(Cut(2));
        Assert.Equal("Untagged", Find("ScissorTray").tag);
        Assert.Equal(0, StaticVariables.ScissorCutCount);
        Assert.False(Cut(1));
        Assert.False(Cut(2));
        Assert.False(Cut(3));
        Assert.Equal("Untagged", Find("ScissorTray").tag);
        Assert.True(Cut(4));
        Assert.Equal("NotMove", Find("ScissorTray").tag);
    }
}
