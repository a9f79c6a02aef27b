/*
 * Drives the lips treatment by scripted input: Lips builds the patient targets and tool trays, and
 * each test then feeds clicks, drags and trigger contacts through the Scene and Treatment helpers,
 * stepping or running frames between actions. The full-run test walks the fixed order of spray,
 * chip stick, tissue, three injections, wax machine and second tissue. After each stage it checks
 * that the next tool is released, which shows as its tag changing from "NotMove" to "Untagged".
 * Scrape and Dose wrap the input sequences that the mouse-driven trays and the syringe repeat.
 * Game state is static and shared, so every test builds a fresh scene through Lips before acting,
 * and the assembly runs tests one at a time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static Treatment;

public class LipsTests
{
    /// <summary>LipsScene: the lips and their fourteen points, the spray, the chip stick and wax
    /// machine moved with the mouse, the tissues, and the injection row of the second layer.</summary>
    static void Lips()
    {
        Base();
        var patient = Ui("Patient");
        var circle = new Sprite { name = "circle" };
        // The lips target gets a sprite named "circle"; the full-run test later expects each bite
        // mark under Bites to carry that same sprite.
        Target("lips", patient, 0, 0).Get<collisionDetect>().circle = circle;
        // lips2 starts with its image hidden; the test expects it shown once the chip stick stage
        // has finished.
        Target("lips2", patient, 0, 0).Hide();
        Target("SprayImage", patient, 0, 20);
        // Wax starts hidden; after the wax stage the test expects its image shown and its
        // BoxCollider2D enabled.
        Target("Wax", patient, 0, 0, false).Hide();
        // The fourteen points are 10 apart along x: i = 1 gives -60 and i = 14 gives 70.
        for (int i = 1; i <= 14; i++) Target("LipsColl" + i, patient, i * 10 - 70, 0);
        // The three injection points are 40 apart, at x = -40, 0 and 40, and only the first gets
        // true as its last argument.
        for (int i = 1; i <= 3; i++) Target("InjectionColl" + i, patient, i * 40 - 80, 10, i == 1);
        Ui("Bites").In(patient);
        Ui("BitesCircle").In(patient);
        // Mask2 is kept on tools and starts inactive; the test expects it to be active after the
        // third dose and gone after the wax stage.
        Ui("Mask").In(patient);
        (tools.Mask2 = Ui("Mask2").In(patient)).SetActive(false);
        var tools1 = Ui("Tools1");
        // A ParticleSystem is added to the spray tray's first child for the spray stage.
        Tray("SprayTray", tools1, -245, -363, false, "SprayParticles").transform.GetChild(0).gameObject.AddComponent<ParticleSystem>();
        Ui("ChipStickTray1").In(tools1);
        Tray("TissueBoxTray", tools1, 240, -362, true, "TissueMove");
        // Row sits under ToolLayer2 and holds the second-layer tools; it is deactivated at the end
        // of this group, and the test expects Find to reach it once the first tissue stage ends.
        var row = Ui("Row").In(Ui("ToolLayer2"));
        // The plunger injectNose3 starts at local y = 191, which is the height the test expects it
        // to return to after each dose.
        var syringe = Tray("InjectionTrayLips", row, -250, -421, false, "InjectionMove").transform.GetChild(0).gameObject;
        Ui("injectNose3").In(syringe, 0, 191);
        Ui("inject4").In(syringe);
        syringe.SetActive(false);
        Ui("WaxMachineTray1").In(row);
        Tray("TissueBoxTray2", row, 240, -372, true, "TissueMove");
        row.SetActive(false);
        // The chip stick and the wax machine are plain GameObjects rather than UI: a hidden
        // SpriteRenderer, a BoxCollider2D, ToolMove, and the NotMove tag from Lock. Each tip child
        // gets its own BoxCollider2D, because Scene.Touch delivers nothing unless both objects
        // carry an enabled collider.
        foreach (var (stick, tip) in new[] { ("ChipStickTray", "ChipImage"), ("WaxMachineTray", "WaxImage") })
        {
            var tray = new GameObject(stick, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(ToolMove)).Lock();
            tray.Get<SpriteRenderer>().enabled = false;
            Ui(tip, typeof(BoxCollider2D)).In(tray);
        }
        Step();
    }

    /// <summary>Moves a mouse-driven tray over the lips, then its tip over each of the fourteen points.</summary>
    static void Scrape(string tray, string tip)
    {
        // The sequence is mouse down, a drag with the mouse at the origin, two stay contacts with
        // the lips, one contact from the tip on each of the fourteen points, then mouse up and one
        // frame.
        Find(tray).SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(0, 0, 0);
        Find(tray).SendMessage("OnMouseDrag");
        Touch(Find(tray), Find("lips"), "OnTriggerStay2D");
        Touch(Find(tray), Find("lips"), "OnTriggerStay2D");
        // Each contact goes through Scene.Touch, so a point whose collider is disabled or inactive
        // receives no message and is not counted.
        for (int i = 1; i <= 14; i++) Touch(Find(tip), Find("LipsColl" + i));
        Find(tray).SendMessage("OnMouseUp");
        Step();
    }

    /// <summary>
    /// Picks up the injection tray, touches the given injection point, then pulls the plunger with
    /// the mouse at y = 600. Pull gets 46, the same value Nose's Inject passes for its default of
    /// 45. The 0.6 s run gives the test time to see the tray back in place.
    /// </summary>
    static void Dose(int point)
    {
        PickUp(Find("InjectionTrayLips"));
        Touch(Find("InjectionMove"), Find("InjectionColl" + point));
        Step();
        Input.mousePosition = new Vector3(0, 600, 0);
        Pull(Find("injectNose3"), tools.injectionFillingDrag, 46, 0, -5);
        Run(0.6f);
    }

    [Fact]
    public void LipsTreatmentRunsFromTheSprayToTheFinalButton()
    {
        Lips();
        PickUp(Find("SprayTray"));
        Assert.True(Find("SprayParticles").Get<ParticleSystem>().isPlaying);
        Assert.True(Find("SpraySound").Get<AudioSource>().isPlaying);
        Touch(Find("SprayTray"), Find("SprayImage"), "OnTriggerStay2D");
        // One stay contact leaves the spray image alpha at 0.99; Strokes then needs 100 or 101
        // more contacts, which matches steps of 0.01 down to about zero.
        Assert.Equal(0.99f, Find("SprayImage").Get<CanvasRenderer>().GetAlpha(), 3);
        Assert.InRange(Strokes(Find("SprayTray"), Find("SprayImage"), "OnTriggerStay2D"), 100, 101);
        Assert.False(Find("SpraySound").Get<AudioSource>().isPlaying);
        // The stick's renderer is enabled at once and its tray icon ChipStickTray1 is hidden, but
        // its tag becomes Untagged only after the 0.6 s run that brings the spray tray back to
        // (-245, -363).
        Assert.True(Find("ChipStickTray").Get<SpriteRenderer>().enabled);
        Assert.False(Find("ChipStickTray1").Shown());
        Run(0.6f);
        Assert.Equal(Pos(-245, -363), Find("SprayTray").At());
        Assert.Equal("Untagged", Find("ChipStickTray").tag);

        Scrape("ChipStickTray", "ChipImage");
        var bites = Find("Bites").transform;
        Assert.Equal(2, bites.childCount);
        Assert.Equal("circle", bites.GetChild(0).GetComponent<SpriteRenderer>().sprite.name);
        Assert.NotNull(bites.GetChild(0).GetComponent<SpriteMaskingPart>());
        // Fourteen contacts give ChipStickCount = 14, and two bite children appear under Bites.
        Assert.Equal(14, StaticVariables.ChipStickCount);
        Run(0.6f);
        // GameObject.Find returns only active objects, so these asserts pass whether the stick and
        // Mask were destroyed or deactivated.
        Assert.False(Find("ChipStickTray"));
        Assert.False(Find("Mask"));
        Assert.True(Find("lips2").Shown());
        Assert.True(Find("ChipStickTray1").Shown());
        // All fourteen point colliders must be enabled at this point, because the wax stage
        // scrapes the same points.
        Assert.All(Enumerable.Range(1, 14), i => Assert.True(Find("LipsColl" + i).Get<BoxCollider2D>().enabled));
        Assert.Equal("Untagged", Find("TissueBoxTray").tag);

        PickUp(Find("TissueBoxTray"));
        Strokes(Find("TissueMove"), Find("lips2"));
        // The tissue strokes take lips2's alpha into the range 0.09 to 0.16, and the stage
        // finishes with star particles playing.
        Assert.InRange(Find("lips2").Get<CanvasRenderer>().GetAlpha(), 0.09f, 0.16f);
        Assert.True(Find("StarParticles").Get<ParticleSystem>().isPlaying);
        Run(0.6f);
        Assert.False(Find("Tools1"));
        Assert.True(Find("Row"));

        // Each dose leaves the tray at (-250, -421) and the plunger at 191. Only the third dose
        // locks the injection tray and releases the wax machine: for point 1 and 2 the tags are
        // Untagged and NotMove, for point 3 they are NotMove and Untagged.
        for (int point = 1; point <= 3; point++)
        {
            Dose(point);
            Assert.Equal(Pos(-250, -421), Find("InjectionTrayLips").At());
            Assert.Equal(191, Find("InjectionTrayLips").transform.GetChild(0).GetChild(0).localPosition.y);
            Assert.Equal(point < 3 ? "Untagged" : "NotMove", Find("InjectionTrayLips").tag);
            Assert.Equal(point < 3 ? "NotMove" : "Untagged", Find("WaxMachineTray").tag);
        }
        // After the three doses the lips alpha is expected to be 0.1, to three decimals.
        Assert.Equal(0.1f, Find("lips").Get<CanvasRenderer>().GetAlpha(), 3);
        Assert.True(Find("WaxMachineTray").Get<SpriteRenderer>().enabled);
        Assert.False(Find("WaxMachineTray1").Shown());
        Assert.True(Find("Mask2"));

        // The wax machine reuses Scrape on the same fourteen points, and its two marks go under
        // BitesCircle instead of Bites.
        Scrape("WaxMachineTray", "WaxImage");
        Assert.Equal(2, Find("BitesCircle").transform.childCount);
        Run(0.6f);
        Assert.False(Find("WaxMachineTray"));
        Assert.False(Find("Mask2"));
        Assert.True(Find("Wax").Shown());
        Assert.True(Find("Wax").Get<BoxCollider2D>().enabled);
        Assert.True(Find("WaxMachineTray1").Shown());
        // LipsColl1 is no longer found after the wax stage.
        Assert.False(Find("LipsColl1"));
        Assert.Equal("Untagged", Find("TissueBoxTray2").tag);

        PickUp(Find("TissueBoxTray2"));
        // The moving tool for the second tissue is taken as the tray's first child.
        Strokes(Find("TissueBoxTray2").transform.GetChild(0).gameObject, Find("Wax"));
        Assert.InRange(Find("Wax").Get<CanvasRenderer>().GetAlpha(), 0.09f, 0.16f);
        Run(0.6f);
        Assert.Equal(Pos(240, -372), Find("TissueBoxTray2").At());
        Assert.True(Find("TissueBoxTray2").Shown());
        Assert.True(Find("FinalScreenButton").Shown());
        // errors collects every message logged with LogType.Error, so the run must finish without
        // one.
        Assert.Empty(errors);
    }

    [Fact]
    public void ChipAndWaxCompleteAtExactlyFourteenPointsEachCountedOnce()
    {
        // Each tool runs on its own fresh scene and is released by setting its tag directly, which
        // skips the stages that come before it.
        foreach (var (tray, tip) in new[] { ("ChipStickTray", "ChipImage"), ("WaxMachineTray", "WaxImage") })
        {
            Lips();
            Find(tray).tag = "Untagged";
            // Points 1 to 13 are each touched twice, with a frame between the touches; a total of
            // 13 shows that repeats are not counted. The sum covers whichever of the two counters
            // the current tool drives.
            for (int i = 1; i <= 13; i++)
            {
                Touch(Find(tip), Find("LipsColl" + i));
                Step();
                Touch(Find(tip), Find("LipsColl" + i));
                Step();
            }
            Assert.Equal(13, StaticVariables.ChipStickCount + StaticVariables.WaxCount);
            Assert.Equal("Untagged", Find(tray).tag);
            // The fourteenth distinct point is the one that locks the tray with NotMove.
            Touch(Find(tip), Find("LipsColl14"));
            Step();
            Assert.Equal("NotMove", Find(tray).tag);
        }
    }

    [Fact]
    public void InjectionRepeatsWhileTheLipsStayAbove011()
    {
        Lips();
        // The scene jumps straight to the injection stage: Tools1 is switched off and Row, the
        // first child of ToolLayer2, is switched on.
        Find("Tools1").SetActive(false);
        Find("ToolLayer2").transform.GetChild(0).gameObject.SetActive(true);
        // Starting from an alpha of 0.42, the test expects the first dose to keep the injections
        // open and the second dose to end them, handing over to the wax machine.
        StaticVariables.LipsInjectionAlpha = 0.42f;
        Dose(1);
        Assert.Equal("Untagged", Find("InjectionTrayLips").tag);
        Assert.Equal("NotMove", Find("WaxMachineTray").tag);
        Dose(2);
        Assert.Equal("NotMove", Find("InjectionTrayLips").tag);
        Assert.Equal("Untagged", Find("WaxMachineTray").tag);
    }
}
