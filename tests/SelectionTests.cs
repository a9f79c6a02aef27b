/*
 * Tests the character selection screen (SelectionScipt) and the level selection screen
 * (SelectionScript). Each test builds the named objects these screens look up, then calls their
 * public button methods or sends button messages by name. Common resets through Scene.New and adds
 * the sounds, buttons and persistent objects both screens expect. Time advances through Run, so
 * tween slides, eye blinks, cloud loops and the one-second delay before a level loads can be
 * checked at set moments. Ads are observed through the load and show counters on InterstitialAd
 * and through AlternateAdCall.lastRequest, all of which New clears. The settings and music tests
 * also run against a treatment scene built by Treatment.Base.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class SelectionTests
{
    /// <summary>
    /// Characters wait at x = 900; disease texts rest at y = -600 and slide in to y = -300.
    /// </summary>
    static readonly Vector3 offScreen = new Vector3(900, 0, 0), textOut = new Vector3(0, -600, 0), textIn = new Vector3(0, -300, 0);

    static void Common(int music)
    {
        New();
        // In these tests Music 0 means the music plays with the "on" icon, and 1 means silence
        // with the "off" icon.
        PlayerPrefs.SetInt("Music", music);
        Sounds();
        // BackgroundMusic, AppTrackerAndroid and Chartboost are the objects the back-button test
        // expects to be destroyed on leaving.
        new GameObject("BackgroundMusic", typeof(AudioSource));
        Ui("SoundButton");
        Ui("HomeButton");
        // SettingButton needs a Button because the settings test reads its interactable flag.
        Ui("SettingButton", typeof(Button));
        new GameObject("AppTrackerAndroid");
        new GameObject("Chartboost");
    }

    /// <summary>The character selection screen as the scene holds it: Character1 slides in at start.</summary>
    static SelectionScipt CharacterScreen(int music = 0)
    {
        Common(music);
        // Every character starts off screen, and only Character1's slide is enabled, so it alone
        // arrives at the origin.
        for (int i = 1; i <= 4; i++)
        {
            var character = Ui("Character" + i, typeof(TweenPosition));
            character.transform.localPosition = offScreen;
            var slide = character.Get<TweenPosition>();
            (slide.from, slide.to, slide.duration, slide.enabled) = (offScreen, Vector3.zero, 0.5f, i == 1);
            Ui("eyesClose" + i).In(character).Hide();
            // Popups start at scale zero and texts at textOut; AssertSurgeryShown expects only the
            // drawn surgery's popup at scale 1 and its text at y = -300.
            var popup = Ui("Popup" + i, typeof(TweenScale)).Get<TweenScale>();
            (popup.from, popup.duration, popup.transform.localScale) = (Vector3.zero, 0.5f, Vector3.zero);
            var text = Ui("DiseaseText" + i, typeof(TweenPosition)).Get<TweenPosition>();
            (text.from, text.to, text.duration, text.transform.localPosition) = (textOut, textIn, 0.5f, textOut);
        }
        return new GameObject("Screen").AddComponent<SelectionScipt>();
    }

    /// <summary>The level selection screen: five turning level buttons with their locks, two clouds.</summary>
    static SelectionScript LevelScreen(int music = 0, int unlocked = 0)
    {
        Common(music);
        // Per the tests, unlocked = 2 hides locks 1 and 2, and 0 leaves all five shown.
        PlayerPrefs.SetInt("UnlockCharacters", unlocked);
        for (int i = 1; i <= 5; i++)
        {
            Ui("Lock" + i);
            var turn = Ui("Level" + i, typeof(TweenRotation)).Get<TweenRotation>();
            // The levels sit at x = -300, -150, 0, 150 and 300; Level2's x of -150 is the one
            // particleBlink moves to later.
            turn.transform.localPosition = new Vector3(i * 150 - 450, -50, 0);
            (turn.to, turn.style, turn.enabled) = (new Vector3(0, 0, 10), UITweener.Style.PingPong, true);
        }
        new GameObject("particleBlink", typeof(RectTransform), typeof(ParticleSystem));
        Ui("Cloud");
        Ui("Cloud2");
        return new GameObject("Screen").AddComponent<SelectionScript>();
    }

    /// <summary>The character screen, the level screen or a treatment scene's TouchTools.</summary>
    static MonoBehaviour Open(int kind) => kind == 0 ? CharacterScreen() : kind == 1 ? LevelScreen() : Treatment.Base();

    /// <summary>
    /// Exactly one character must sit at x = 0; Single throws if none or several do.
    /// </summary>
    static string InView() => Enumerable.Range(1, 4).Select(i => Find("Character" + i))
        .Single(c => c.transform.localPosition.x == 0).name;

    /// <summary>
    /// For surgery 2 this expects popups scaled 0, 1, 0, 0 and texts at -600, -300, -600, -600.
    /// </summary>
    static void AssertSurgeryShown(int surgery)
    {
        for (int i = 1; i <= 4; i++)
        {
            Assert.Equal(i == surgery ? 1f : 0f, Find("Popup" + i).transform.localScale.x);
            Assert.Equal(i == surgery ? textIn.y : textOut.y, Find("DiseaseText" + i).transform.localPosition.y);
        }
    }

    [Fact]
    public void CharacterSelectionOpensWithMusicSurgeryBlinkAndAd()
    {
        CharacterScreen(music: 0);
        // At 1.48 s the music is playing, a surgery from 1 to 4 is shown, and one ad has loaded.
        Run(1.48f);
        Assert.True(Find("BackgroundMusic").Get<AudioSource>().isPlaying);
        Assert.Equal("sound-on", Find("SoundButton").Get<Image>().sprite.name);
        Assert.InRange(StaticVariables.SurgeryNumber, 1, 4);
        AssertSurgeryShown(StaticVariables.SurgeryNumber);
        Assert.Equal("Character1", InView());
        Assert.Equal(1, InterstitialAd.loadCount);
        Assert.False(Find("eyesClose1").Shown());
        // The eyes are expected to close at 1.52 s, open again about 0.3 s later, and close again
        // by 3.52 s.
        Run(0.04f);
        Assert.True(Find("eyesClose1").Shown());
        Run(0.3f);
        Assert.False(Find("eyesClose1").Shown());
        Run(1.7f);
        Assert.True(Find("eyesClose1").Shown());

        // The screen is rebuilt with Music = 1, which should leave the music stopped and the icon
        // on sound-off.
        CharacterScreen(music: 1);
        Step();
        Assert.False(Find("BackgroundMusic").Get<AudioSource>().isPlaying);
        Assert.Equal("sound-off", Find("SoundButton").Get<Image>().sprite.name);
    }

    [Fact]
    public void ArrowsSlideTheNextCharacterInAndDrawANewSurgery()
    {
        var screen = CharacterScreen();
        Run(1);
        // The right arrow brings Character2 to the origin and sends Character1 back to x = 900.
        screen.RightArrowButton();
        Run(2.5f);
        Assert.Equal("Character2", InView());
        Assert.Equal(offScreen.x, Find("Character1").transform.localPosition.x);
        AssertSurgeryShown(StaticVariables.SurgeryNumber);
        screen.LeftArrowButton();
        Run(2.5f);
        Assert.Equal("Character1", InView());
        AssertSurgeryShown(StaticVariables.SurgeryNumber);
    }

    [Fact]
    public void ArrowsStopAtTheFirstAndLastCharacter()
    {
        var screen = CharacterScreen();
        Run(1);
        int surgery = StaticVariables.SurgeryNumber;
        // At the first character the left arrow changes nothing: the surgery is the same and no
        // one-shot sound plays.
        screen.LeftArrowButton();
        Run(2.5f);
        Assert.Equal("Character1", InView());
        Assert.Equal(surgery, StaticVariables.SurgeryNumber);
        Assert.Null(Find("SoundEffects").Get<AudioSource>().lastOneShot);
        // Four right presses from Character1 should stop at Character4, not wrap round.
        for (int i = 0; i < 4; i++)
        {
            screen.RightArrowButton();
            Run(2.5f);
        }
        Assert.Equal("Character4", InView());
        AssertSurgeryShown(StaticVariables.SurgeryNumber);
    }

    [Fact]
    public void PlaySavesTheCharacterShowsTheAdAndLoadsTheGame()
    {
        var screen = CharacterScreen();
        Run(1);
        screen.RightArrowButton();
        Run(2.5f);
        // Playing from Character2 stores CharacterSelect = 2, shows the loaded ad without a
        // fallback request, and loads GamePlayFirst.
        screen.LoadLevel();
        Step();
        Assert.Equal(2, StaticVariables.CharacterSelect);
        Assert.Equal(1, InterstitialAd.showCount);
        Assert.Null(AlternateAdCall.lastRequest);
        Assert.Equal("GamePlayFirst", Application.loadedLevelName);
    }

    [Fact]
    public void BothScreensAskTheFallbackWhenNoAdLoaded()
    {
        var characters = CharacterScreen();
        // failLoads is set after the screen is built, and a frame is stepped before playing; the
        // character screen then requests "AdFail".
        InterstitialAd.failLoads = true;
        Step();
        characters.LoadLevel();
        Assert.Equal("AdFail", AlternateAdCall.lastRequest);

        // On the level screen the fallback is requested as well, no ad is shown, and GamePlay1
        // still loads after 1.1 s.
        var levels = LevelScreen();
        InterstitialAd.failLoads = true;
        Step();
        levels.LoadLevel(1);
        Run(1.1f);
        Assert.Equal("AdFail", AlternateAdCall.lastRequest);
        Assert.Equal(0, InterstitialAd.showCount);
        Assert.Equal("GamePlay1", Application.loadedLevelName);
    }

    [Fact]
    public void LevelSelectionOpensWithIconLocksLoopingCloudsAndAd()
    {
        // The level screen's icons use an underscore (sound_off) where the character screen uses a
        // hyphen.
        LevelScreen(music: 1, unlocked: 2);
        Run(1);
        Assert.Equal("sound_off", Find("SoundButton").Get<Image>().sprite.name);
        Assert.Equal(new[] { false, false, true, true, true }, Enumerable.Range(1, 5).Select(i => Find("Lock" + i).Shown()));
        Assert.Equal(1, InterstitialAd.loadCount);
        var cloud = Find("Cloud").transform;
        var cloud2 = Find("Cloud2").transform;
        // The clouds start at y = 310 and y = 36, with x between -600 and -500 for Cloud and
        // between 500 and 600 for Cloud2.
        Assert.Equal(310, cloud.localPosition.y);
        Assert.InRange(cloud.localPosition.x, -600, -500);
        Assert.Equal(36, cloud2.localPosition.y);
        Assert.InRange(cloud2.localPosition.x, 500, 600);
        // By 13 s Cloud2 reaches y = -300; by 20 s Cloud reaches y = -200, with its x still
        // between -600 and -500.
        Run(13);
        Assert.Equal(-300, cloud2.localPosition.y);
        Run(7);
        Assert.Equal(-200, cloud.localPosition.y);
        Assert.InRange(cloud.localPosition.x, -600, -500);
        // At 30.3 s Cloud is again at y = -200 with the same x range.
        Run(10.3f);
        Assert.Equal(-200, cloud.localPosition.y);
        Assert.InRange(cloud.localPosition.x, -600, -500);

        // The screen is rebuilt with Music = 0 and nothing unlocked: the icon is sound_on and all
        // five locks are shown.
        LevelScreen(music: 0, unlocked: 0);
        Step();
        Assert.Equal("sound_on", Find("SoundButton").Get<Image>().sprite.name);
        Assert.All(Enumerable.Range(1, 5), i => Assert.True(Find("Lock" + i).Shown()));
    }

    [Fact]
    public void PlayingALevelMarksItAndLoadsTheGameAfterASecond()
    {
        var screen = LevelScreen(unlocked: 1);
        Run(0.5f);
        // Choosing level 2 moves particleBlink to (-150, 50), stops Level2's turn at z = 0 while
        // Level3 keeps turning, and stores CharacterSelect = 2.
        screen.LoadLevel(2);
        Step();
        Assert.Equal(new Vector3(-150, 50, 0).ToString(), Find("particleBlink").Rect().localPosition.ToString());
        Assert.True(Find("particleBlink").Get<ParticleSystem>().isPlaying);
        Assert.Equal(0, Find("Level2").transform.localEulerAngles.z);
        Assert.False(Find("Level2").Get<TweenRotation>().enabled);
        Assert.True(Find("Level3").Get<TweenRotation>().enabled);
        Assert.Equal(2, StaticVariables.CharacterSelect);
        // Nothing has loaded at 0.9 s; the ad shows and GamePlay1 loads only once a full second
        // has passed.
        Run(0.9f);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.1f);
        Assert.Equal(1, InterstitialAd.showCount);
        Assert.Equal("GamePlay1", Application.loadedLevelName);
    }

    [Fact]
    public void ALevelPastTheUnlockedOneIsRefused()
    {
        var screen = LevelScreen(unlocked: 1);
        Step();
        // With one level unlocked, level 3 only plays buttonSound; the blink doesn't start and
        // CharacterSelect keeps its starting value of 3.
        screen.LoadLevel(3);
        Run(1.5f);
        Assert.Equal("buttonSound", Find("SoundEffects").Get<AudioSource>().lastOneShot.name);
        Assert.False(Find("particleBlink").Get<ParticleSystem>().isPlaying);
        Assert.True(Find("Level3").Get<TweenRotation>().enabled);
        Assert.Equal(3, StaticVariables.CharacterSelect);
        Assert.Equal("", Application.loadedLevelName);
    }

    [Fact]
    public void TreatmentButtonsOpenTheirScenes()
    {
        // The scene is chosen from the button object's name: "Eye Button", with the space, opens
        // EyeTreatmentScene, while "EyeButton" loads nothing and leaves the name empty.
        var names = new[] { ("NoseButton", "NoseTreatmentScene"), ("LipsButton", "LipsScene"), ("Eye Button", "EyeTreatmentScene"), ("CheekButton", "CheekTreatmentScene"), ("EyeButton", "") };
        foreach (var (button, scene) in names)
        {
            var screen = LevelScreen();
            screen.LoadScene(Ui(button).Rect());
            Step();
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    [Fact]
    public void BackButtonsLeaveForTheMainMenu()
    {
        foreach (bool characters in new[] { true, false })
        {
            // Both screens share this path: a frame, the backButton message, then one more frame.
            MonoBehaviour screen = characters ? CharacterScreen() : LevelScreen();
            Step();
            screen.SendMessage("backButton");
            // The references are taken before the frame, so the check shows that these very
            // objects are destroyed, not merely missing from Find.
            var kept = new[] { "BackgroundMusic", "AppTrackerAndroid", "Chartboost" }.Select(Find).ToList();
            Step();
            Assert.All(kept, obj => Assert.False(obj));
            Assert.Equal("MainMenu", Application.loadedLevelName);
        }
    }

    [Fact]
    public void SettingsMenuSlidesOpenAndShutWithTheButtonLockedMeanwhile()
    {
        // Kinds 0, 1 and 2 are the character screen, the level screen and a treatment scene.
        foreach (int kind in new[] { 0, 1, 2 })
        {
            var screen = Open(kind);
            // The character screen keeps its menu at x = 260 with the top at 400; the other two
            // use x = 300 and a top of 450.
            float x = kind == 0 ? 260 : 300, top = kind == 0 ? 400 : 450;
            Step();
            var button = Find("SettingButton").Get<Button>();
            // Opening puts Home at top - 100 by 0.3 s and Sound at top - 200 by 0.7 s. The button
            // stays locked until then, and the TweenPosition components are removed afterwards.
            screen.SendMessage("settingBtnClick");
            Run(0.3f);
            Assert.False(button.interactable);
            Assert.Equal(new Vector3(x, top - 100, 0).ToString(), Find("HomeButton").transform.localPosition.ToString());
            Run(0.4f);
            Assert.True(button.interactable);
            Assert.Equal(new Vector3(x, top - 200, 0).ToString(), Find("SoundButton").transform.localPosition.ToString());
            Assert.Null(Find("SoundButton").Get<TweenPosition>());
            Assert.Null(Find("HomeButton").Get<TweenPosition>());
            // Closing keeps the button locked at 0.5 s and frees it by 0.7 s, with both buttons
            // back at top.
            screen.SendMessage("settingBtnClick");
            Run(0.5f);
            Assert.False(button.interactable);
            Run(0.2f);
            Assert.True(button.interactable);
            Assert.Equal(new Vector3(x, top, 0).ToString(), Find("HomeButton").transform.localPosition.ToString());
            Assert.Equal(new Vector3(x, top, 0).ToString(), Find("SoundButton").transform.localPosition.ToString());
        }
    }

    [Fact]
    public void MusicAndSoundSwitchesFlipAndSaveTheirSettings()
    {
        // Kind 1 is the level screen, whose icons use underscores; the character screen and the
        // treatment scene use hyphens.
        foreach (int kind in new[] { 0, 1, 2 })
        {
            var screen = Open(kind);
            bool characters = kind != 1;
            Step();
            var music = Find("BackgroundMusic").Get<AudioSource>();
            var icon = Find("SoundButton").Get<Image>();
            // The first musicButton call stops the music and saves Music = 1; the second restarts
            // it and saves 0.
            screen.SendMessage("musicButton", icon.transform);
            Assert.False(music.isPlaying);
            Assert.Equal(characters ? "sound-off" : "sound_off", icon.sprite.name);
            Assert.Equal(1, PlayerPrefs.GetInt("Music"));
            screen.SendMessage("musicButton", icon.transform);
            Assert.True(music.isPlaying);
            Assert.Equal(characters ? "sound-on" : "sound_on", icon.sprite.name);
            Assert.Equal(0, PlayerPrefs.GetInt("Music"));
            // The treatment scene skips the SoundButton check; on the two selection screens it
            // saves Sound = 1 and then 0.
            if (kind == 2) continue;
            screen.SendMessage("SoundButton");
            Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
            screen.SendMessage("SoundButton");
            Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        }
    }
}
