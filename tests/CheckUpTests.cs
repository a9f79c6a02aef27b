/*
 * Drives the check-up scene with xUnit. CheckUp builds its trays, targets and tweens through the
 * shared scene helpers and steps one frame. Each test then applies a tool to its target, advances
 * time with Run, and checks positions, tags, texts, sprites and the loaded level. The full test
 * goes through the cuff, the stethoscope, the thermometer and the Next button in that order, and
 * checks that each next tray's tag turns Untagged once the one before has returned.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;
using static Treatment;

public class CheckUpTests
{
    /// <summary>The check-up scene: three trays, their targets on the patient, the BP text,
    /// the stethoscope machine, the thermometer's back and bar, and the Next button.</summary>
    static void CheckUp()
    {
        Base();
        var tools = Ui("Tools1");
        var patient = Ui("Patient");
        Tray("BpTray", tools, -206, -379, false, "BpMove");
        Tray("SthethTray", tools, 5, -379, true, "SthethMove");
        Tray("ThermometerTray", tools, 210, -379, true, "ThermometerMove");
        Target("BpColl", patient, -100, 50);
        Target("SthethColl", patient, 0, 120);
        Target("ThermometeColl", patient, 60, 200);
        // BPText starts disabled so the full test can see that applying the cuff switches it on,
        // and later off again.
        new GameObject("BPText", typeof(RectTransform), typeof(Text)).Get<Text>().enabled = false;
        var machine = Ui("SthethoscopeMachine", typeof(TweenPosition));
        // The machine slides from y -700 to -279 in 0.5 s.
        var slide = machine.Get<TweenPosition>();
        (slide.from, slide.to, slide.duration) = (new Vector3(0, -700, 0), new Vector3(0, -279, 0), 0.5f);
        for (int i = 0; i < 3; i++) Ui("Part" + i).In(machine);
        Ui("thermometerBack", typeof(TweenPosition)).Get<TweenPosition>().to = new Vector3(0, 100, 0);
        // The bar grows in y from 0 to 0.7; the full test reads 0.7, then 0.65 three seconds
        // later, then 0.7 again.
        var bar = Ui("thermometerBar", typeof(TweenScale)).Get<TweenScale>();
        (bar.from, bar.to) = (new Vector3(1, 0, 1), new Vector3(1, 0.7f, 1));
        Ui("NextButton").Hide();
        Step();
    }

    /// <summary>
    /// Gives the sprite name of the machine's child at that index, or null while that child's Image
    /// has no sprite.
    /// </summary>
    static string Sprite(int part) => Find("SthethoscopeMachine").transform.GetChild(part).GetComponent<Image>().sprite?.name;

    [Fact]
    public void CheckUpRunsFromTheCuffToTheTreatment()
    {
        CheckUp();
        var sounds = Find("SoundEffects").Get<AudioSource>();
        Apply("BpTray", "BpMove", "BpColl");
        Step();
        Assert.Equal("HeartBeat", sounds.lastOneShot.name);
        Assert.Equal(Pos(100, 50), Find("BpTray").At());
        Assert.True(Find("BPText").Get<Text>().enabled);
        // Counting runs at about 2 per 0.1 s: 0.11 s shows 2 in the next test, so 3.03 s shows 60
        // and about 6 s reaches 120.
        Run(3.03f);
        Assert.Equal("60", Find("BPText").Get<Text>().text);
        Run(3);
        Assert.Equal("120", Find("BPText").Get<Text>().text);
        // The stethoscope tray still reads NotMove while the cuff is out; it turns Untagged after
        // the cuff tray is back at its start.
        Assert.Equal("NotMove", Find("SthethTray").tag);
        Run(1.1f);
        Assert.Equal(Pos(-206, -379), Find("BpTray").At());
        Assert.True(Find("BpTray").Shown());
        Assert.False(Find("BPText").Get<Text>().enabled);
        Assert.Equal("Untagged", Find("SthethTray").tag);

        Apply("SthethTray", "SthethMove", "SthethColl");
        Assert.True(Find("SthethMove").Shown());
        Run(1.05f);
        Assert.Equal(Pos(0, -279), Find("SthethoscopeMachine").At());
        Assert.Equal(("stathescope-3", "stathescope-6"), (Sprite(1), Sprite(2)));
        Run(0.1f);
        Assert.Equal(("stathescope-4", "stathescope-6"), (Sprite(1), Sprite(2)));
        Run(0.5f);
        Assert.Equal("stathescope-7", Sprite(2));
        // From here the tube and heart sprites are taken as settled: they must not change over the
        // next 0.5 s.
        Run(2);
        var (tube, heart) = (Sprite(1), Sprite(2));
        Run(0.5f);
        Assert.Equal((tube, heart), (Sprite(1), Sprite(2)));
        Run(1.4f);
        Assert.Equal(Pos(600, -279), Find("SthethoscopeMachine").At());
        Assert.Equal(Pos(5, -379), Find("SthethTray").At());
        Assert.Equal("Untagged", Find("ThermometerTray").tag);

        Apply("ThermometerTray", "ThermometerMove", "ThermometeColl");
        // The thermometer stops at (152, 178); the character test below expects it 50 lower, at
        // (152, 128), for character 4.
        Assert.Equal(Pos(152, 178), Find("ThermometerTray").At());
        Run(1.05f);
        Assert.Equal("thermometer", sounds.lastOneShot.name);
        Assert.Equal(Pos(0, 100), Find("thermometerBack").At());
        Assert.Equal(0.7f, Find("thermometerBar").transform.localScale.y);
        Run(3);
        Assert.Equal(0.65f, Find("thermometerBar").transform.localScale.y);
        Run(0.3f);
        Assert.Equal(0.7f, Find("thermometerBar").transform.localScale.y);
        Assert.False(Find("NextButton").Shown());
        Run(1);
        Assert.Equal(Pos(210, -379), Find("ThermometerTray").At());
        Assert.True(Find("NextButton").Shown());

        tools.NextButtonClick(Find("NextButton").Rect());
        Step();
        Assert.Equal("NoseTreatmentScene", Application.loadedLevelName);
    }

    [Fact]
    public void BloodPressureCountsByTwoAndStopsAtExactly120()
    {
        CheckUp();
        Apply("BpTray", "BpMove", "BpColl");
        Run(0.11f);
        Assert.Equal("2", Find("BPText").Get<Text>().text);
        Run(5.8f);
        Assert.Equal("118", Find("BPText").Get<Text>().text);
        Run(3);
        Assert.Equal("120", Find("BPText").Get<Text>().text);
        Assert.Equal(Pos(-206, -379), Find("BpTray").At());
    }

    [Fact]
    public void ThermometerSitsLowerForTheFourthCharacter()
    {
        CheckUp();
        StaticVariables.CharacterSelect = 4;
        Find("ThermometerTray").tag = "Untagged";
        Apply("ThermometerTray", "ThermometerMove", "ThermometeColl");
        Assert.Equal(Pos(152, 128), Find("ThermometerTray").At());
    }

    [Fact]
    public void NextButtonOpensTheTreatmentOfTheDrawnSurgery()
    {
        // The index is the surgery number: 1 to 4 open the four treatment scenes, while 0 and 5
        // are expected to leave the level name empty.
        var scenes = new[] { "", "NoseTreatmentScene", "LipsScene", "EyeTreatmentScene", "CheekTreatmentScene", "" };
        for (int surgery = 0; surgery <= 5; surgery++)
        {
            CheckUp();
            StaticVariables.SurgeryNumber = surgery;
            tools.NextButtonClick(Find("NextButton").Rect());
            Step();
            Assert.Equal(scenes[surgery], Application.loadedLevelName);
        }
    }
}
