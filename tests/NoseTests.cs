/*
 * Covers the nose treatment in the same scripted style. Nose builds the first tool layer and its
 * patient targets, the zoom screen with the laser, dropper and bone tools, and the needle and
 * bandage of the second layer. The tests drive these through Treatment's Apply, PickUp, Strokes
 * and Pull helpers and through Scene's frame stepping. The full test follows the order injection,
 * cotton, knife, lens, laser, dropper, bone angle, four stitches, bandage, checking tray
 * positions, alpha values and tags at each handover. The smaller tests pin down the plunger limit,
 * the cotton threshold and the stitch order.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static Treatment;

public class NoseTests
{
    /// <summary>NoseTreatmentScene: the first tools and targets, the zoomed second screen with its
    /// tools, and the stitch and bandage tools of the second layer.</summary>
    static void Nose()
    {
        Base();
        var patient = Ui("Patient");
        // Both layers are stored on tools; layer 2 starts inactive, and the test expects it active
        // only after the bone stage.
        var layer1 = tools.ToolsLayer1 = Ui("ToolsLayer1");
        var layer2 = tools.ToolsLayer2 = Ui("ToolsLayer2");
        layer2.SetActive(false);
        var syringe = Tray("InjectionTray", layer1, -250, -421, false, "InjectionMove").transform.GetChild(0).gameObject;
        Ui("inject3").In(syringe, 0, 191);
        Ui("inject4").In(syringe);
        syringe.SetActive(false);
        Tray("CottonTray", layer1, -80, -421, true, "CottonMove");
        Tray("KnifeTray", layer1, 80, -421, true, "knifeMove");
        Tray("LensTray", layer1, 250, -421, true, "LensMove");
        Target("InjectionColl", patient, 40, 120);
        Target("CottonColl", patient, 0, 100);
        Target("KnifeColl", patient, 0, 150);
        // The lens target is given the NoseZoomScreen object, and the test expects that screen to
        // become active when the lens touches it.
        Target("LensColl", patient, 0, 0).Get<collisionDetect>().NoseZoomScreen = Ui("NoseZoomScreen");
        Ui("CottonColor").In(patient).Hide();
        // KnifeCut's fillAmount starts at 0, and the test expects it to reach 1 after the long
        // knife drag.
        Ui("KnifeCut").In(patient).Get<Image>().fillAmount = 0;
        Ui("Cut2").In(patient).Hide();
        var zoom = Find("NoseZoomScreen");
        var second = Ui("SecondScreen").In(zoom);
        Tray("LazerTray", second, -209, -397, false, "LazerHand", "LazerLight");
        Tray("DropperTray", second, 21, -431, true, "dropper");
        Tray("BoneAngleTray", second, 235, -419, true, "boneAngle");
        Target("LazerInjury", second, -30, 60);
        Target("DropperInjury", second, 30, 40);
        Target("NoseBone", second, 0, -20);
        Ui("drop").In(second).Hide();
        // The zoom screen is deactivated last, so its second-screen trays and targets can't be
        // found until the lens stage turns it on.
        zoom.SetActive(false);
        Tray("NeedleTray", layer2, -119, -389, false);
        Tray("BandageTray", layer2, 198, -386, true).AddComponent<TweenPosition>().enabled = false;
        // The four stitch points lie at y = 60, 20, -20 and -60, and only the first gets true as
        // its last argument.
        for (int i = 1; i <= 4; i++) Target("StitchColl" + i, patient, 0, 100 - 40 * i, i == 1);
        Target("BandageColl", patient, 0, 90);
        // The bandage scales from (0, 1, 1) over 0.5 s; the test expects its x scale to be 1 after
        // the bandage stage.
        var wrap = Ui("Bandage", typeof(TweenScale)).In(patient).Get<TweenScale>();
        (wrap.from, wrap.duration) = (new Vector3(0, 1, 1), 0.5f);
        Step();
    }

    /// <summary>
    /// Sets the mouse to y = 600 and passes frames + 1 to Pull, so the default of 45 gives 46.
    /// </summary>
    static void Inject(int frames = 45)
    {
        Input.mousePosition = new Vector3(0, 600, 0);
        Pull(Find("inject3"), tools.injectionFillingDrag, frames + 1, 0, -5);
    }

    [Fact]
    public void NoseTreatmentRunsFromTheInjectionToTheFinalButton()
    {
        Nose();
        Apply("InjectionTray", "InjectionMove", "InjectionColl");
        // On contact the injection tray is expected to jump to (-42, 160).
        Assert.Equal(Pos(-42, 160), Find("InjectionTray").At());
        // Inject(44) leaves the plunger at 147, which is 191 - 44, with the injection sound still
        // playing. Inject(1) then finishes the dose, and star particles start.
        Inject(44);
        Assert.Equal(147, Find("inject3").transform.localPosition.y);
        Assert.True(Find("InjectionSound").Get<AudioSource>().isPlaying);
        Inject(1);
        Assert.True(Find("StarParticles").Get<ParticleSystem>().isPlaying);
        Run(0.6f);
        Assert.Equal(Pos(-250, -421), Find("InjectionTray").At());
        Assert.False(Find("InjectionMove"));
        Assert.Equal("Untagged", Find("CottonTray").tag);

        PickUp(Find("CottonTray"));
        // 16 or 17 cotton strokes bring CottonColor's alpha to between 0.75 and 0.8.
        Assert.InRange(Strokes(Find("CottonMove"), Find("CottonColl")), 16, 17);
        Assert.InRange(Find("CottonColor").Get<CanvasRenderer>().GetAlpha(), 0.75f, 0.8f);
        Run(0.6f);
        Assert.Equal(Pos(-80, -421), Find("CottonTray").At());
        Assert.Equal("Untagged", Find("KnifeTray").tag);

        Apply("KnifeTray", "knifeMove", "KnifeColl");
        Assert.Equal(Pos(104, 281), Find("KnifeTray").At());
        Input.mousePosition = new Vector3(0, 900, 0);
        Pull(Find("KnifeTray"), tools.Drag, 10, 0, -5);
        // With the mouse at y = 900, ten drag frames at -5 are expected to leave the knife at 281
        // - 9 × 5.15 = 234.65. A further 100 frames complete the cut.
        Assert.Equal(281 - 9 * 5.15f, Find("KnifeTray").transform.localPosition.y, 2);
        Pull(Find("KnifeTray"), tools.Drag, 100, 0, -5);
        Assert.Equal(1, Find("KnifeCut").Get<Image>().fillAmount);
        Run(0.7f);
        Assert.Equal(Pos(80, -421), Find("KnifeTray").At());
        Run(0.6f);
        // The cut is expected to end up stretched to an x scale of 8 after the knife tray has
        // returned.
        Assert.Equal(8, Find("KnifeCut").transform.localScale.x);
        Assert.Equal("Untagged", Find("LensTray").tag);

        // Applying the lens is expected to show Cut2 and to hide both KnifeCut and CottonColor.
        Apply("LensTray", "LensMove", "LensColl");
        Assert.True(Find("NoseZoomScreen").activeSelf);
        Assert.True(Find("Cut2").Shown());
        Assert.False(Find("KnifeCut").Shown());
        Assert.False(Find("CottonColor").Shown());

        PickUp(Find("LazerTray"));
        Assert.InRange(Strokes(Find("LazerLight"), Find("LazerInjury")), 20, 21);
        // 20 or 21 laser strokes bring the injury's alpha to at most 0.051 and leave the laser
        // sound stopped.
        Assert.InRange(Find("LazerInjury").Get<CanvasRenderer>().GetAlpha(), 0, 0.051f);
        Assert.True(Find("StarParticles").Get<ParticleSystem>().isPlaying);
        Assert.False(Find("LazerSound").Get<AudioSource>().isPlaying);
        Run(0.6f);
        Assert.Equal(Pos(-209, -397), Find("LazerTray").At());
        Assert.Equal("Untagged", Find("DropperTray").tag);

        Apply("DropperTray", "dropper", "DropperInjury");
        Assert.Equal(Pos(30, 180), Find("DropperTray").At());
        // dropperPointerDown is called directly with drop's RectTransform. The drop is expected to
        // show a frame later and to hide again after 0.5 s, with the injury's alpha at 0.
        tools.dropperPointerDown(Find("drop").Rect());
        Step();
        Assert.True(Find("drop").Shown());
        Run(0.5f);
        Assert.False(Find("drop").Shown());
        Assert.Equal(0, Find("DropperInjury").Get<CanvasRenderer>().GetAlpha());
        Run(0.7f);
        Assert.Equal(Pos(21, -431), Find("DropperTray").At());
        Assert.Equal("Untagged", Find("BoneAngleTray").tag);

        Apply("BoneAngleTray", "boneAngle", "NoseBone");
        Assert.Equal(Pos(210, -20), Find("BoneAngleTray").At());
        // 29 rotate calls leave the tool at z = 14 and the bone at 14.5; two more calls bring the
        // bone to 15.
        for (int i = 0; i < 29; i++) tools.BoneRotate(Find("boneAngle").Rect());
        Assert.Equal(14, Find("boneAngle").transform.localEulerAngles.z);
        Assert.Equal(14.5f, Find("NoseBone").transform.localEulerAngles.z);
        tools.BoneRotate(Find("boneAngle").Rect());
        tools.BoneRotate(Find("boneAngle").Rect());
        Assert.Equal(15, Find("NoseBone").transform.localEulerAngles.z);
        // After 1.4 s the tray is home; after one more second the second screen is gone and layer
        // 1 has given way to layer 2.
        Run(1.4f);
        Assert.Equal(Pos(235, -419), Find("BoneAngleTray").At());
        Run(1);
        Assert.False(Find("SecondScreen"));
        Assert.False(tools.ToolsLayer1.activeSelf);
        Assert.True(tools.ToolsLayer2.activeSelf);

        // For each stitch, the needle is expected 0.3 s later at y = 369, 250, 115 and then -19,
        // and 0.8 s after that Cut2 shows the sprite stich-1 to stich-4.
        for (int i = 1; i <= 4; i++)
        {
            Apply("NeedleTray", "NeedleTray", "StitchColl" + i);
            Run(0.3f);
            var needle = Find("NeedleTray").transform.localPosition;
            Assert.InRange(needle.x, -173, 27);
            Assert.Equal(new[] { 369f, 250, 115, -19 }[i - 1], needle.y);
            Run(0.8f);
            Assert.Equal("stich-" + i, Find("Cut2").Get<Image>().sprite.name);
        }
        // The bandage stays locked until the needle has had a further 0.8 s to return to (-119,
        // -389).
        Assert.Equal("NotMove", Find("BandageTray").tag);
        Run(0.8f);
        Assert.Equal(Pos(-119, -389), Find("NeedleTray").At());
        Assert.Equal("Untagged", Find("BandageTray").tag);

        Apply("BandageTray", "BandageTray", "BandageColl");
        Run(0.6f);
        Assert.Equal(1, Find("Bandage").transform.localScale.x);
        Assert.False(Find("FinalScreenButton").Shown());
        // The final button appears only after another 1.8 s, once the bandage tray is back at
        // (198, -386).
        Run(1.8f);
        Assert.Equal(Pos(198, -386), Find("BandageTray").At());
        Assert.True(Find("FinalScreenButton").Shown());
        Assert.Empty(errors);
    }

    [Fact]
    public void PlungerStopsAt146AndGivesOneDose()
    {
        // Inject(60) passes 61 frames, but the plunger stops at 146, which is 191 - 45. The
        // barrel's y scale shrinks to 1 - 45 × 0.005 = 0.775.
        Nose();
        Apply("InjectionTray", "InjectionMove", "InjectionColl");
        Inject(60);
        Assert.Equal(146, Find("inject3").transform.localPosition.y);
        Assert.Equal(1 - 45 * 0.005f, Find("inject4").transform.localScale.y, 3);
        Run(0.6f);
        // Once the dose is spent, InjectionFillingReady is false. Reactivating the syringe and
        // pulling again leaves the plunger at its starting 191 and the tray at home.
        Assert.False(StaticVariables.InjectionFillingReady);
        Find("InjectionTray").transform.GetChild(0).gameObject.SetActive(true);
        Inject(10);
        Assert.Equal(191, Find("inject3").transform.localPosition.y);
        Assert.Equal(Pos(-250, -421), Find("InjectionTray").At());
    }

    [Fact]
    public void CottonCompletesOnlyPast08()
    {
        Nose();
        // The cotton is released by setting its tag directly; after exactly 15 strokes it is still
        // unlocked and its collider is still there.
        Find("CottonTray").tag = "Untagged";
        PickUp(Find("CottonTray"));
        Assert.Equal(15, Strokes(Find("CottonMove"), Find("CottonColl"), most: 15));
        Assert.Equal("Untagged", Find("CottonTray").tag);
        Assert.True(Find("CottonColl").Get<BoxCollider2D>());
        // Further strokes push CottonAlpha past 0.8, and only then is the tray locked.
        Strokes(Find("CottonMove"), Find("CottonColl"));
        Assert.True(StaticVariables.CottonAlpha > 0.8f);
        Assert.Equal("NotMove", Find("CottonTray").tag);
    }

    [Fact]
    public void StitchesCountOnlyInOrder()
    {
        Nose();
        // Layer 2 is activated directly, so the needle can be tested without the earlier stages.
        tools.ToolsLayer2.SetActive(true);
        // Starting with stitch 2 is expected to change nothing; after stitch 1, stitch 3 is
        // skipped too, leaving stich-1 and a StitchCount of 1.
        Apply("NeedleTray", "NeedleTray", "StitchColl2");
        Run(1.1f);
        Assert.Null(Find("Cut2").Get<Image>().sprite);
        Apply("NeedleTray", "NeedleTray", "StitchColl1");
        Run(1.1f);
        Apply("NeedleTray", "NeedleTray", "StitchColl3");
        Run(1.1f);
        Assert.Equal("stich-1", Find("Cut2").Get<Image>().sprite.name);
        Assert.Equal(1, StaticVariables.StitchCount);
    }
}
