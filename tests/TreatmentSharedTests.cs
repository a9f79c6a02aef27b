/*
 * These tests check the behaviour that every treatment scene shares, using the Treatment helpers.
 * Each test calls Base, which stores the Music preference and places TouchTools on
 * ControllerObject in the static tools field that PickUp, DragTo, Drop and the button handlers
 * use. A test then adds trays or targets, runs frames with Step or Run, and drives the TouchTools
 * handlers or sends mouse messages. The assertions read visibility, positions, sibling order, the
 * loaded level name and StaticVariables.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static Treatment;

public class TreatmentSharedTests
{
    [Fact]
    public void TreatmentSceneStartsTheMusicByTheSavedSetting()
    {
        // A saved Music value of 0 should leave BackgroundMusic playing with the sound-on sprite,
        // and 1 should leave it silent with sound-off.
        Base(music: 0);
        // The checks come after one frame, so the setting must take effect during the first Step
        // rather than when the object is created.
        Step();
        Assert.True(Find("BackgroundMusic").Get<AudioSource>().isPlaying);
        Assert.Equal("sound-on", Find("SoundButton").Get<Image>().sprite.name);
        Base(music: 1);
        Step();
        Assert.False(Find("BackgroundMusic").Get<AudioSource>().isPlaying);
        Assert.Equal("sound-off", Find("SoundButton").Get<Image>().sprite.name);
    }

    [Fact]
    public void TrayIsPickedUpFollowsThePointerAndGoesBackToItsSlot()
    {
        Base();
        var layer = Ui("Tools1");
        var injection = Tray("InjectionTray", layer, -250, -421, false, "InjectionMove");
        injection.transform.GetChild(0).gameObject.SetActive(false);
        var cotton = Tray("CottonTray", layer, -80, -421, false, "CottonMove");
        // KnifeTray gives the layer three children: InjectionTray at 0, CottonTray at 1 and
        // KnifeTray at 2. Index 2 is therefore the last place, where the picked-up cotton tray is
        // expected to move.
        Ui("KnifeTray").In(layer);
        Step();

        PickUp(cotton);
        Assert.False(cotton.Shown());
        Assert.True(Find("CottonMove").Shown());
        Assert.Same(cotton.transform, layer.transform.GetChild(2));
        Assert.False(Find("ArrowHint").Shown());
        Assert.True(Find("PointHandHint").Shown());
        DragTo(cotton, 120, 40);
        // DragTo sets the pointer to (120, 40), and the tray's world position should match it
        // exactly, with no offset.
        Assert.Equal(new Vector3(120, 40, 0).ToString(), cotton.transform.position.ToString());
        Drop(cotton);
        // Dropping the tray returns it to its slot at local (-80, -421), however far it was
        // dragged.
        Assert.Equal(Pos(-80, -421), cotton.At());
        Assert.True(cotton.Shown());
        Assert.False(Find("CottonMove").Shown());
        Assert.True(Find("ArrowHint").Shown());
        Assert.False(Find("PointHandHint").Shown());

        PickUp(injection);
        Assert.True(injection.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(injection.Shown());
        Assert.True(Find("CircleHint").Shown());
        Drop(injection);
        Assert.False(injection.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(Find("CircleHint").Shown());
    }

    [Fact]
    public void LockedTrayIgnoresPickUpDragAndDrop()
    {
        Base();
        var layer = Ui("Tools1");
        var knife = Tray("KnifeTray", layer, 80, -421, true, "knifeMove");
        // LensTray is a second sibling, so keeping the locked knife at index 0 shows that the
        // locked tray was not moved to the end.
        Ui("LensTray").In(layer);
        Step();
        PickUp(knife);
        DragTo(knife, 300, 300);
        Drop(knife);
        Assert.True(knife.Shown());
        Assert.False(Find("knifeMove").Shown());
        Assert.Same(knife.transform, layer.transform.GetChild(0));
        Assert.Equal(Pos(80, -421), knife.At());
        Assert.True(Find("ArrowHint").Shown());
        Assert.False(Find("CircleHint").Shown());
    }

    [Fact]
    public void MouseMovesTheChipAndWaxTraysAndSnapsThemHome()
    {
        Base();
        foreach (var (name, home) in new[] { ("ChipStickTray", -112f), ("WaxMachineTray", -136f) })
        {
            // These two trays use ToolMove with mouse messages instead of TouchTools drag
            // handlers. Their home y values, -112 and -136, are where OnMouseUp should snap them
            // back to.
            var tray = new GameObject(name, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(ToolMove));
            tray.transform.position = new Vector3(0, home, 0);
            Step();
            tray.SendMessage("OnMouseDown");
            Assert.False(Find("ArrowHint").Shown());
            Input.mousePosition = new Vector3(50, 60, 0);
            tray.SendMessage("OnMouseDrag");
            Assert.Equal(new Vector3(50, 60, 0).ToString(), tray.transform.position.ToString());
            tray.SendMessage("OnMouseUp");
            Assert.Equal(new Vector3(0, home, 0).ToString(), tray.transform.position.ToString());
            Assert.True(Find("ArrowHint").Shown());

            // Once tagged NotMove, the tray should neither hide ArrowHint on mouse-down nor follow
            // the pointer on drag.
            tray.tag = "NotMove";
            tray.SendMessage("OnMouseDown");
            Assert.True(Find("ArrowHint").Shown());
            tray.SendMessage("OnMouseDrag");
            Assert.Equal(new Vector3(0, home, 0).ToString(), tray.transform.position.ToString());
            Find("ArrowHint").Get<Image>().enabled = false;
            tray.SendMessage("OnMouseUp");
            Assert.False(Find("ArrowHint").Shown());
            Find("ArrowHint").Get<Image>().enabled = true;
        }
    }

    [Fact]
    public void SlideInTweensAreRemovedWhenTheyFinishAndTheirImagesShow()
    {
        // Each row gives a TouchTools handler, the trays whose TweenPosition it should remove, and
        // the images it should show.
        var rows = new (Action<TouchTools> handler, string[] trays, string[] shows)[]
        {
            (t => t.DestroyTweenCommon(), new[] { "InjectionTrayEyes", "TissueBoxTrayEyes1" }, new[] { "TissueBoxTrayEyes", "ArrowHint1" }),
            (t => t.DestroyTweenTool(), new[] { "InjectionTray", "CottonTray", "KnifeTray", "LensTray" }, new string[0]),
            (t => t.DestroyTweenTool2(), new[] { "LazerTray", "BoneAngleTray", "DropperTray" }, new string[0]),
            (t => t.DestroyLipsTweenTool1(), new[] { "SprayTray", "ChipStickTray1", "TissueBoxOnTray" }, new[] { "TissueBoxTray" }),
            (t => t.DestroyLipsTweenTool2(), new[] { "InjectionTrayLips", "WaxMachineTray" }, new string[0]),
            (t => t.DestroyEyesTweenTool1(), new[] { "Marker", "CottonTrayEyes", "LazerTrayEyes" }, new string[0]),
            (t => t.DestroyEyesTweenTool2(), new[] { "ScissorTray", "GelTray", "EyeBrowTray" }, new string[0]),
            (t => t.DestroyCheekTweenTool1(), new[] { "CottonTrayCheek", "InjectionTrayCheek", "GelTrayCheek" }, new string[0]),
            (t => t.DestroyCheekTweenTool2(), new[] { "BandageTrayCheek", "NeedleTrayCheek", "ScissorTrayCheek" }, new string[0]),
            (t => t.DestroyCheekTweenTool3(), new[] { "BleechTrayEmpty", "SprayTrayCheek", "TissueBoxTray2Cheek" }, new[] { "BleechTrayCheek", "TissueBoxTrayCheek" }),
        };
        foreach (var (handler, trays, shows) in rows)
        {
            var controller = Base();
            // ArrowHint1 already exists because Base created it, so it is reused; any other name
            // is created before being hidden.
            foreach (var name in shows) (Find(name) ?? Ui(name)).Hide();
            foreach (var name in trays)
            {
                var slide = Ui(name, typeof(TweenPosition)).Get<TweenPosition>();
                (slide.from, slide.to, slide.duration) = (new Vector3(0, -700, 0), new Vector3(0, -421, 0), 0.5f);
                slide.enabled = true;
            }
            // The handler is attached only to the last tray's tween, but it should still remove
            // the tweens from every tray in the row.
            Find(trays.Last()).Get<TweenPosition>().AddOnFinished(() => handler(controller));
            Run(0.6f);
            Assert.All(trays, name => Assert.Null(Find(name).Get<TweenPosition>()));
            Assert.All(shows, name => Assert.True(Find(name).Shown()));
            // With its tween gone, a position set by hand on the first tray should survive a frame
            // without being overwritten.
            Find(trays[0]).Rect().anchoredPosition = new Vector2(10, 10);
            Step();
            Assert.Equal(Pos(10, 10), Find(trays[0]).At());
        }
    }

    [Fact]
    public void LeavingATreatmentResetsTheRoundOrShowsTheFinalScreen()
    {
        Base();
        Step();
        // After HomeButtonClick, CottonAlpha and StitchCount should return to 0, while
        // CharacterSelect should keep its value of 2.
        StaticVariables.CottonAlpha = 0.8f;
        StaticVariables.StitchCount = 4;
        StaticVariables.CharacterSelect = 2;
        tools.HomeButtonClick();
        Step();
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        Assert.Equal(0, StaticVariables.CottonAlpha);
        Assert.Equal(0, StaticVariables.StitchCount);
        Assert.Equal(2, StaticVariables.CharacterSelect);

        Base();
        Step();
        // The final screen handler should set GamePlayComplete and then load FinalScreen.
        tools.FinalScreenButton(Find("FinalScreenButton").Rect());
        Step();
        Assert.True(StaticVariables.GamePlayComplete);
        Assert.Equal("FinalScreen", Application.loadedLevelName);
    }

    [Fact]
    public void ResetRestoresEveryRoundValueAndKeepsTheChosenOnes()
    {
        var kept = new[] { "CharacterSelect", "SurgeryNumber", "namesArray", "randomBodyPart" };
        var startsAtOne = new[] { "SprayAlpha", "TissueAlpha", "TissueAlpha2", "MarkerMarkAlpha", "LazerInjuryAlpha", "LipsInjectionAlpha" };
        var fields = typeof(StaticVariables).GetFields();
        Base();
        Step();
        foreach (var field in fields)
        {
            // Every public static field is moved away from its current value: a float gains 0.5 (0
            // becomes 0.5), an int gains 7, a bool is flipped, and any other field becomes the
            // array {"x"}.
            object changed = field.GetValue(null) switch
            {
                float f => f + 0.5f,
                int i => i + 7,
                bool b => !b,
                _ => new[] { "x" },
            };
            field.SetValue(null, changed);
        }
        // This snapshot is taken after the changes, so the fields listed in kept should still hold
        // these changed values after the reset.
        var before = fields.ToDictionary(f => f.Name, f => f.GetValue(null));
        tools.HomeButtonClick();
        foreach (var field in fields)
        {
            // Kept fields should equal the snapshot. Floats should reset to 1 if listed in
            // startsAtOne and to 0 otherwise. Ints should reset to 0, and every remaining field
            // should reset to false.
            object expected = kept.Contains(field.Name) ? before[field.Name]
                : field.FieldType == typeof(float) ? (startsAtOne.Contains(field.Name) ? 1f : 0f)
                : field.FieldType == typeof(int) ? 0 : (object)false;
            Assert.Equal(expected, field.GetValue(null));
        }
    }
}
