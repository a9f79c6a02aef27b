/*
 * Drives the cheek treatment scene with xUnit. Cheek builds a Canvas of seventeen children, fills
 * the face, the first tool row and layers 13, 14 and 16, and leaves 14 and 16 inactive. Each test
 * then applies tools, advances time with Run, and checks positions, tags, alpha values, fill
 * amounts and which layers are active. The full test walks cotton, injection, gel, four stitches,
 * bandage, scissors, bleach, spray and tissue in order. The shorter tests start mid-way by
 * switching layers on or tags to Untagged by hand.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static Treatment;

public class CheekTests
{
    /// <summary>
    /// Holds the Canvas of the last Cheek call so tests can reach layers 13, 14 and 16 by child
    /// index.
    /// </summary>
    static GameObject canvas;

    /// <summary>CheekTreatmentScene: a Canvas whose children are the face (0), the first tools (1),
    /// the stitches and bandage (13), the bleach row (14) and the stitch tools (16).</summary>
    static void Cheek()
    {
        Base();
        canvas = Ui("Canvas");
        // Child 0 is Face and child 1 is Tools1; children 2 to 16 are named Layer2 to Layer16, and
        // only 13, 14 and 16 get content.
        for (int i = 0; i < 17; i++) Ui(i == 0 ? "Face" : i == 1 ? "Tools1" : "Layer" + i).In(canvas);
        GameObject Layer(int i) => canvas.transform.GetChild(i).gameObject;
        var face = Layer(0);
        Target("CottonCheekInj", face, -60, 0);
        Ui("CottonMedicine").In(face).Hide();
        Target("CheekInjColl", face, -60, 10);
        Target("GelCream", face, -60, 0).Hide();
        Ui("Gel").In(Ui("injuryGel").In(face)).Hide();
        Ui("Injury").In(face);
        Ui("Hand").In(Ui("Watch").In(face).Hide()).Hide();
        var tools1 = Layer(1);
        Tray("CottonTrayCheek", tools1, -200, -421, false, "CottonMoveCheek");
        var syringe = Tray("InjectionTrayCheek", tools1, -20, -421, true, "InjectionMoveCheek").transform.GetChild(0).gameObject;
        Ui("inject3").In(syringe, 0, 191);
        Ui("inject4").In(syringe);
        syringe.SetActive(false);
        Tray("GelTrayCheek", tools1, 220, -421, true, "GelMoveCheek");
        Ui("GelTube").In(Find("GelMoveCheek")).Hide();
        // Only Stitch1 gets true as the last argument; all four stitches get a Rigidbody2D with
        // gravity 0 so they hold still.
        for (int i = 1; i <= 4; i++) Target("Stitch" + i, Layer(13), 60, 100 - 40 * i, i == 1).Hide().AddComponent<Rigidbody2D>().gravityScale = 0;
        Target("BandageCheekColl", Layer(13), 60, 40);
        Ui("Bandage", typeof(TweenScale)).In(Layer(13)).Hide();
        Ui("TapeToRemove", typeof(TweenScale)).In(Layer(13)).Hide();
        var tools3 = Layer(14);
        Target("LiquidPaste", tools3, 60, 40).Hide();
        Target("WaterDrops", tools3, 60, 40).Hide();
        Tray("BleechTrayCheek", tools3, -185, -360, false, "Brush");
        Ui("BleechTrayEmpty").In(tools3).Hide();
        // The spray tray's first child gets a ParticleSystem, which the full test expects to be
        // playing once the tray is picked up.
        Tray("SprayTrayCheek", tools3, 15, -354, true, "SprayCheekParticles").transform.GetChild(0).gameObject.AddComponent<ParticleSystem>();
        Tray("TissueBoxTrayCheek", tools3, 231, -350, true, "TissueMoveCheek");
        tools3.SetActive(false);
        var tools2 = Layer(16);
        Tray("NeedleTrayCheek", tools2, -192, -389, false);
        Tray("BandageTrayCheek", tools2, 29, -406, true);
        Tray("ScissorTrayCheek", tools2, 220, -401, true, "scissor1", "scissor2");
        tools2.SetActive(false);
        Step();
    }

    /// <summary>
    /// Presses the bandage until the scissor tray leaves NotMove and returns the count; the cap of
    /// 40 ends the loop if it never does. One press took 0.15 to 0.1 in the bandage test, so from a
    /// full bandage about 19 or 20 presses are needed, the range the full test accepts.
    /// </summary>
    static int Presses()
    {
        int presses = 0;
        while (Find("ScissorTrayCheek").tag == "NotMove" && presses < 40)
        {
            tools.BandagePressDown(Find("Bandage").Rect());
            presses++;
        }
        return presses;
    }

    /// <summary>
    /// Applies the tool to Stitch1 to Stitch4 in that order, waiting the given time after each.
    /// </summary>
    static void Stitches(string tool, float wait)
    {
        for (int i = 1; i <= 4; i++)
        {
            Apply(tool, tool, "Stitch" + i);
            Run(wait);
        }
    }

    [Fact]
    public void CheekTreatmentRunsFromTheCottonToTheFinalButton()
    {
        Cheek();
        PickUp(Find("CottonTrayCheek"));
        // Cleaning takes 16 or 17 strokes; a further touch must leave CottonAlpha unchanged.
        Assert.InRange(Strokes(Find("CottonMoveCheek"), Find("CottonCheekInj")), 16, 17);
        float cotton = StaticVariables.CottonAlpha;
        Touch(Find("CottonMoveCheek"), Find("CottonCheekInj"));
        Assert.Equal(cotton, StaticVariables.CottonAlpha);
        Run(0.6f);
        Assert.Equal(Pos(-200, -421), Find("CottonTrayCheek").At());
        Assert.True(Find("Watch").Shown());
        Assert.True(Find("TimerSound").Get<AudioSource>().isPlaying);
        Assert.False(Find("CottonCheekInj").Shown());
        Run(1.5f);
        Assert.False(Find("Watch").Shown());
        // CottonMedicine has faded out, compared to 3 decimal places.
        Assert.Equal(0, Find("CottonMedicine").Get<CanvasRenderer>().GetAlpha(), 3);
        Assert.Equal("Untagged", Find("InjectionTrayCheek").tag);

        Apply("InjectionTrayCheek", "InjectionMoveCheek", "CheekInjColl");
        Input.mousePosition = new Vector3(0, 600, 0);
        // The plunger is pulled in 46 steps of (0, -5), with the mouse starting at y 600.
        Pull(Find("inject3"), tools.injectionFillingDrag, 46, 0, -5);
        Assert.True(Find("StarParticles").Get<ParticleSystem>().isPlaying);
        Run(0.6f);
        Assert.Equal(Pos(-20, -421), Find("InjectionTrayCheek").At());
        Assert.Equal("Untagged", Find("GelTrayCheek").tag);

        Apply("GelTrayCheek", "GelMoveCheek", "GelCream");
        Assert.True(Find("GelTube").Shown());
        Run(2);
        Assert.Equal(1, Find("GelCream").Get<CanvasRenderer>().GetAlpha(), 3);
        Assert.Equal(Pos(220, -421), Find("GelTrayCheek").At());
        tools.GelCreamCheekPointerDown(Find("GelCream").Rect());
        Run(1.2f);
        Assert.True(Find("Watch").Shown());
        Run(1.5f);
        Assert.Equal("injury-1", Find("Injury").Get<Image>().sprite.name);
        // Tools1 is gone, and the stitch tools on layer 16 are switched on.
        Assert.False(Find("Tools1"));
        Assert.True(canvas.transform.GetChild(16).gameObject.activeSelf);

        // Each row gives {min x, min y, max x, max y} for the needle's local position 0.3 s into a
        // stitch; for example, the first stitch expects x in 20 to 120 and y in 326 to 352.
        float[,] swings = { { 20, 326, 120, 352 }, { -41, 184, 52, 210 }, { -119, 73, -37, 98 }, { -172, -65, -97, -40 } };
        for (int i = 1; i <= 4; i++)
        {
            Apply("NeedleTrayCheek", "NeedleTrayCheek", "Stitch" + i);
            Run(0.3f);
            var needle = Find("NeedleTrayCheek").transform.localPosition;
            Assert.InRange(needle.x, swings[i - 1, 0], swings[i - 1, 2]);
            Assert.InRange(needle.y, swings[i - 1, 1], swings[i - 1, 3]);
            Run(0.8f);
        }
        Assert.True(Find("Stitch4").Shown());
        Run(0.8f);
        Assert.Equal(Pos(-192, -389), Find("NeedleTrayCheek").At());
        Assert.True(Find("Stitch1").Get<BoxCollider2D>().enabled);
        Assert.Equal("Untagged", Find("BandageTrayCheek").tag);

        Apply("BandageTrayCheek", "BandageTrayCheek", "BandageCheekColl");
        Assert.True(Find("Bandage").Shown());
        Run(2.5f);
        Assert.Equal(Pos(29, -406), Find("BandageTrayCheek").At());
        Assert.Equal(0, Find("Gel").Get<CanvasRenderer>().GetAlpha(), 3);
        Assert.True(Find("TapeToRemove").Shown());
        Run(4);
        Assert.False(Find("TapeToRemove").Shown());
        Assert.InRange(Presses(), 19, 20);
        Assert.Equal(0, Find("Bandage").Get<Image>().fillAmount);

        Run(0.42f); // the last cut started from here once left the tray at the end of its return tween
        Stitches("ScissorTrayCheek", 2.1f);
        Assert.Equal(Pos(220, -401), Find("ScissorTrayCheek").At());
        Assert.False(Find("Stitch1"));
        // After the fourth cut, layer 13 is switched off and the bleach row on layer 14 is
        // switched on.
        Assert.False(canvas.transform.GetChild(13).gameObject.activeSelf);
        Assert.True(canvas.transform.GetChild(14).gameObject.activeSelf);

        PickUp(Find("BleechTrayCheek"));
        Assert.True(Find("BleechTrayEmpty").Shown());
        // Bleach takes 27 or 28 strokes and leaves LiquidPaste at full alpha.
        Assert.InRange(Strokes(Find("Brush"), Find("LiquidPaste")), 27, 28);
        Assert.Equal(1, Find("LiquidPaste").Get<CanvasRenderer>().GetAlpha());
        Run(0.6f);
        Assert.Equal(Pos(-185, -360), Find("BleechTrayCheek").At());
        Assert.Equal("Untagged", Find("SprayTrayCheek").tag);

        PickUp(Find("SprayTrayCheek"));
        Assert.True(Find("SprayCheekParticles").Get<ParticleSystem>().isPlaying);
        // Moving the tray to (100, 50) first fixes where it stands, which must become the from of
        // its return tween; the two are compared as text.
        DragTo(Find("SprayTrayCheek"), 100, 50);
        var stop = Find("SprayTrayCheek").transform.localPosition;
        Assert.InRange(Strokes(Find("SprayTrayCheek"), Find("WaterDrops")), 8, 9);
        Assert.Equal(stop.ToString(), Find("SprayTrayCheek").Get<TweenPosition>().from.ToString());
        // The spray strokes wash the paste down to 0.11 alpha or less and stop the spray sound.
        Assert.InRange(Find("LiquidPaste").Get<CanvasRenderer>().GetAlpha(), 0, 0.11f);
        Assert.False(Find("SpraySound").Get<AudioSource>().isPlaying);
        Run(0.6f);
        Assert.Equal(Pos(15, -354), Find("SprayTrayCheek").At());
        Assert.True(Find("WaterDrops").Get<BoxCollider2D>().enabled);
        Assert.Equal("Untagged", Find("TissueBoxTrayCheek").tag);

        PickUp(Find("TissueBoxTrayCheek"));
        Strokes(Find("TissueMoveCheek"), Find("WaterDrops"));
        Run(0.6f);
        Assert.Equal(Pos(231, -350), Find("TissueBoxTrayCheek").At());
        Assert.True(Find("FinalScreenButton").Shown());
        Assert.Empty(errors);
    }

    [Fact]
    public void BandageComesOffOnlyOncePressedBelowATenth()
    {
        Cheek();
        canvas.transform.GetChild(16).gameObject.SetActive(true);
        var bandage = Find("Bandage").Get<Image>();
        // Pressing 0.15 once gives 0.1, which is not below a tenth, so the scissors stay NotMove;
        // pressing 0.099 drops straight to 0 and unlocks them.
        bandage.fillAmount = 0.15f;
        tools.BandagePressDown(bandage.gameObject.Rect());
        Assert.Equal(0.1f, bandage.fillAmount, 3);
        Assert.Equal("NotMove", Find("ScissorTrayCheek").tag);
        bandage.fillAmount = 0.099f;
        tools.BandagePressDown(bandage.gameObject.Rect());
        Assert.Equal(0, bandage.fillAmount);
        Assert.Equal("Untagged", Find("ScissorTrayCheek").tag);
    }

    [Fact]
    public void StitchesAndCutsGoInOrderAndOnlyTheFourthCutHandsOn()
    {
        Cheek();
        Find("Tools1").SetActive(false);
        canvas.transform.GetChild(16).gameObject.SetActive(true);
        // Stitch2 before Stitch1 is ignored: StitchCount stays 0.
        Apply("NeedleTrayCheek", "NeedleTrayCheek", "Stitch2");
        Run(1.1f);
        Assert.Equal(0, StaticVariables.StitchCount);
        Stitches("NeedleTrayCheek", 1.1f);
        Run(0.8f);
        // The bandage step is skipped, so the scissors are unlocked by hand.
        Find("ScissorTrayCheek").tag = "Untagged";
        // A cut on Stitch3 first is ignored; cuts 1 to 3 then leave the tray Untagged and layer 13
        // active, and the fourth locks the tray and hides the layer.
        Apply("ScissorTrayCheek", "ScissorTrayCheek", "Stitch3");
        Run(2.1f);
        Assert.Equal(0, StaticVariables.ScissorCutCount);
        for (int i = 1; i <= 3; i++)
        {
            Apply("ScissorTrayCheek", "ScissorTrayCheek", "Stitch" + i);
            Run(2.1f);
        }
        Assert.Equal("Untagged", Find("ScissorTrayCheek").tag);
        Assert.True(canvas.transform.GetChild(13).gameObject.activeSelf);
        Apply("ScissorTrayCheek", "ScissorTrayCheek", "Stitch4");
        Run(2.1f);
        Assert.Equal("NotMove", Find("ScissorTrayCheek").tag);
        Assert.False(canvas.transform.GetChild(13).gameObject.activeSelf);
    }
}
