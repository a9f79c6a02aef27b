/*
 * Runs a character selection screen. On start it sets the music and its button sprite from the
 * Music pref, rolls a random surgery number into StaticVariables and tweens in that surgery's
 * popup and text, then starts a repeating eye blink. Arrow buttons step through characters 1 to 4
 * and re-roll the surgery. A settings toggle slides the home and sound buttons in or out.
 * LoadLevel stores the character, shows the interstitial requested in Start and loads the gameplay
 * scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class SelectionScipt : MonoBehaviour {

    /// <summary>
    /// Static, so one ad is shared by every instance and kept across scene loads;
    /// RequestInterstitial in Start must set it before ShowInterstitial can use it.
    /// </summary>
    static InterstitialAd interstitial;


    SoundEffectPlay soundEffects;
    /// <summary>
    /// Shown character, kept in 1..4 by the arrow buttons; it picks the Character and eyesClose
    /// objects by name suffix.
    /// </summary>
    int characterNo = 1;
    int SurgeryNo = 1;

    void Start() {

        soundEffects = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();

        // Music pref 0 means playing and 1 means paused; PlayerPrefs.GetInt returns 0 for a
        // missing key, so a first run starts with music on. Any other stored value changes neither
        // the music nor the sprite.
        if (PlayerPrefs.GetInt("Music") == 0)
        {

            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
            GameObject.Find("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/sound-on");
        }
        else if (PlayerPrefs.GetInt("Music") == 1)
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
            GameObject.Find("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/sound-off");

        }

        // Random.Range with int bounds excludes the upper bound, so this yields 1, 2, 3 or 4,
        // matching the DiseaseText and Popup suffixes found below.
        SurgeryNo = Random.Range(1,5);

        StaticVariables.SurgeryNumber = SurgeryNo;

        GameObject.Find("DiseaseText" + StaticVariables.SurgeryNumber).GetComponent<TweenPosition>().PlayForward();
        GameObject.Find("Popup" + StaticVariables.SurgeryNumber).GetComponent<TweenScale>().PlayForward();

        // First blink after 1 s, then one every 2 s, each in a new EyesAnim coroutine.
        InvokeRepeating("eyeCloseAnimation",1,2);

        RequestInterstitial();
    }

    public void eyeCloseAnimation()
    {
        StartCoroutine("EyesAnim");
    }

    /// <summary>
    /// The image is looked up after the 0.5 s wait, so it blinks whichever character is shown at
    /// that moment, and the same image is hidden 0.3 s later.
    /// </summary>
    IEnumerator EyesAnim() 
    {
        yield return new WaitForSeconds(0.5f);
        Image eyes = GameObject.Find("eyesClose" + characterNo).GetComponent<Image>();
        eyes.enabled = true;
        yield return new WaitForSeconds(0.3f);
        eyes.enabled = false;
    }

    void Update() 
    {
    
    }

    /// <summary>
    /// The image argument is not read; the sprite is set on the object found as SoundButton. Any
    /// non-zero pref counts as paused, so the music is played and 0 stored.
    /// </summary>
    public void musicButton(RectTransform image)
    {
        soundEffects.audioClipSound(0, 0);
        print("Music");

        if (PlayerPrefs.GetInt("Music") == 0)
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
            GameObject.Find("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/sound-off");
            PlayerPrefs.SetInt("Music", 1);

        }
        else
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
            GameObject.Find("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/sound-on");
            PlayerPrefs.SetInt("Music", 0);

        }
    }

    bool settingClick = true;

    public void settingBtnClick()
    {
        soundEffects.audioClipSound(0, 0);
        // Stays disabled until settigAnimFinish, so no new tweens can start while these slide.
        GameObject.Find("SettingButton").GetComponent<Button>().interactable = false;

        if (settingClick)
        {
            settingClick = false;

            // A fresh TweenPosition is added per click; settigAnimFinish destroys it afterward so
            // the GetComponent calls below find only this one.
            GameObject.Find("HomeButton").AddComponent<TweenPosition>();

            GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(260, 400);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(260, 300);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;


            GameObject.Find("SoundButton").AddComponent<TweenPosition>();

            GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(260, 400);
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(260, 200);
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.4f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;

            // The finish callback goes on the sound tween because it ends last: 0.4 s delay plus
            // 0.2 s duration is 0.6 s, while home ends at 0.2 s.
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);


        }
        else
        {
            // Hiding swaps the timing: sound ends at 0.4 s, home at 0.6 s, so the callback sits on
            // the home tween.
            settingClick = true;

            GameObject.Find("HomeButton").AddComponent<TweenPosition>();

            GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(260, 300);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(260, 400);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().delay = 0.4f;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;

            GameObject.Find("SoundButton").AddComponent<TweenPosition>();

            GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(260, 200);
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(260, 400);
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.2f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;

        }
    }

    public void settigAnimFinish()
    {
        GameObject.Find("SettingButton").GetComponent<Button>().interactable = true;

        Destroy(GameObject.Find("HomeButton").GetComponent<TweenPosition>());
        Destroy(GameObject.Find("SoundButton").GetComponent<TweenPosition>());
    }

    /// <summary>
    /// Flips the Sound pref between 0 and 1, any non-zero value going to 0; nothing in this class
    /// reads it.
    /// </summary>
    public void SoundButton()
    {
        soundEffects.audioClipSound(0, 0);
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            PlayerPrefs.SetInt("Sound", 1);
        }
        else
        {
            PlayerPrefs.SetInt("Sound", 0);
        }
    }

    public void backButton()
    {
        soundEffects.audioClipSound(0, 0);
        Destroy(GameObject.Find("BackgroundMusic"));
        Destroy(GameObject.Find("AppTrackerAndroid"));
        Destroy(GameObject.Find("Chartboost"));
        Application.LoadLevel("MainMenu");
    }

    public void LoadLevel()
    {
        soundEffects.audioClipSound(0, 0);
        // The static field outlives the scene load, carrying the chosen character into the next
        // scene.
        StaticVariables.CharacterSelect = characterNo;

        ShowInterstitial();
        Application.LoadLevel("GamePlayFirst");
    }


    /// <summary>
    /// At character 4 the click does nothing, not even the button sound.
    /// </summary>
    public void RightArrowButton()
    {
        if (characterNo < 4)
        {
            soundEffects.audioClipSound(0, 0);
            GameObject.Find("Character" + characterNo).GetComponent<TweenPosition>().delay = 0;
            GameObject.Find("Character" + characterNo).GetComponent<TweenPosition>().PlayReverse();

            // The old surgery's popup and text go out before the re-roll. DiseaseCome reads
            // StaticVariables.SurgeryNumber only when the text tween finishes, by which time it
            // holds the new number. If the roll repeats, the same popup and text are reversed and
            // then played forward again.
            GameObject.Find("Popup" + StaticVariables.SurgeryNumber).GetComponent<TweenScale>().PlayReverse();
            GameObject.Find("DiseaseText" + StaticVariables.SurgeryNumber).GetComponent<TweenPosition>().PlayReverse();
            GameObject.Find("DiseaseText" + StaticVariables.SurgeryNumber).GetComponent<TweenPosition>().AddOnFinished(DiseaseCome);
            SurgeryNo = Random.Range(1, 5);
            StaticVariables.SurgeryNumber = SurgeryNo;

            characterNo++;

            GameObject.Find("Character" + characterNo).GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("Character" + characterNo).GetComponent<TweenPosition>().delay = 1;

            GameObject.Find("Popup" + StaticVariables.SurgeryNumber).GetComponent<TweenScale>().PlayForward();
           
        }
    }

    /// <summary>
    /// Mirror of RightArrowButton going down; at character 1 nothing happens.
    /// </summary>
    public void LeftArrowButton()
    {
        if (characterNo > 1)
        {

            soundEffects.audioClipSound(0, 0);

            GameObject.Find("Character" + characterNo).GetComponent<TweenPosition>().delay = 0;
            GameObject.Find("Character" + characterNo).GetComponent<TweenPosition>().PlayReverse();


            GameObject.Find("Popup" + StaticVariables.SurgeryNumber).GetComponent<TweenScale>().PlayReverse();
            GameObject.Find("DiseaseText" + StaticVariables.SurgeryNumber).GetComponent<TweenPosition>().PlayReverse();
            GameObject.Find("DiseaseText" + StaticVariables.SurgeryNumber).GetComponent<TweenPosition>().AddOnFinished(DiseaseCome);

            SurgeryNo = Random.Range(1,5);
            StaticVariables.SurgeryNumber = SurgeryNo;
          

          
            characterNo--;

            GameObject.Find("Character" + characterNo).GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("Character" + characterNo).GetComponent<TweenPosition>().delay = 1;
       
       
            GameObject.Find("Popup" + StaticVariables.SurgeryNumber).GetComponent<TweenScale>().PlayForward();
        }
    }

    void DiseaseCome()
    {
        GameObject.Find("DiseaseText" + StaticVariables.SurgeryNumber).GetComponent<TweenPosition>().PlayForward();
    }

	/// <summary>
	/// Replaces the static ad with a new one and starts loading it; loading completes later, so
	/// IsLoaded can still be false if ShowInterstitial runs soon after.
	/// </summary>
	public void RequestInterstitial()
	{
        print("ReqAdmob");

        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}

	/// <summary>
	/// A loaded ad is shown and a replacement requested at once. Otherwise
	/// AlternateAdCall.CallInterstitialAd("AdFail") is called instead. A null field, before any
	/// RequestInterstitial, throws here.
	/// </summary>
	public void ShowInterstitial()
	{
        if (interstitial.IsLoaded())
        {
            print("tester123");
            interstitial.Show();
            RequestInterstitial();
        }
        else
        {
            print("tester");
            AlternateAdCall.CallInterstitialAd("AdFail");
        }
	}
	
}
