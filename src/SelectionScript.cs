/*
 * Runs a level selection screen. Start sets the sound button sprite from the Music pref and hides
 * the lock image of each unlocked entry. It also starts two cloud tweens that repeat endlessly
 * through finish callbacks and requests an interstitial ad. Picking an entry the UnlockCharacters
 * pref allows stores it in StaticVariables, marks its Level button with a particle effect and, one
 * second later, shows the ad or the AlternateAdCall fallback before loading GamePlay1. LoadScene
 * instead jumps straight to a treatment scene chosen by the pressed button's name.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class SelectionScript : MonoBehaviour
{

    /// <summary>
    /// Static, so it is shared by every instance and kept across scene loads; RequestInterstitial
    /// in Start must set it before ShowInterstitial runs.
    /// </summary>
    static InterstitialAd interstitial;

    SoundEffectPlay soundEffects;

    /// <summary>
    /// Never reassigned in this class, because LoadLevel's parameter of the same name shadows it,
    /// so EyesAnim always uses eyesClose1.
    /// </summary>
    int characterNo = 1;

    void Start()
    {

        soundEffects = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();

        // Only the sprite is set here; 0, also the value for a missing key, shows sound_on, and
        // values other than 0 and 1 leave the sprite as it is.
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            GameObject.Find("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/sound_on");
        }
        else if (PlayerPrefs.GetInt("Music") == 1)
        {

            GameObject.Find("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/sound_off");
        }


        // With the pref at 2 the loop hides Lock1 and Lock2, and LoadLevel allows entries 1 to 3;
        // 0 or a missing key hides none. The pref is re-read on each loop test.
        if (PlayerPrefs.GetInt("UnlockCharacters") > 0)
        {
            for (int i = 1; i <= PlayerPrefs.GetInt("UnlockCharacters"); i++)
            {
                GameObject.Find("Lock" + i).GetComponent<Image>().enabled = false;
            }
        }

        TweenInstantiate();
        TweenInstantiate2();

        RequestInterstitial();
    }

    /// <summary>
    /// CloudMove1 starts false, so the first pass takes the else branch: a 20 s drift from x -600
    /// to 600 at y 310. Both branches set the flag true, so every later pass, scheduled by
    /// DestroyCloud, is the 10 s drift at y -200.
    /// </summary>
    void TweenInstantiate()
    {
        if (CloudMove1)
        {
            GameObject.Find("Cloud").AddComponent<TweenPosition>();

            GameObject.Find("Cloud").GetComponent<TweenPosition>().from = new Vector2(-600, -200);
            GameObject.Find("Cloud").GetComponent<TweenPosition>().to = new Vector2(600, -200);
            GameObject.Find("Cloud").GetComponent<TweenPosition>().duration = 10;
            GameObject.Find("Cloud").GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("Cloud").GetComponent<TweenPosition>().AddOnFinished(DestroyCloud);

            CloudMove1 = true;
        }
        else
        {
            GameObject.Find("Cloud").AddComponent<TweenPosition>();

            GameObject.Find("Cloud").GetComponent<TweenPosition>().from = new Vector2(-600, 310);
            GameObject.Find("Cloud").GetComponent<TweenPosition>().to = new Vector2(600, 310);
            GameObject.Find("Cloud").GetComponent<TweenPosition>().duration = 20;
            GameObject.Find("Cloud").GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("Cloud").GetComponent<TweenPosition>().AddOnFinished(DestroyCloud);

            CloudMove1 = true;
        }
    }


    bool CloudMove1;

    /// <summary>
    /// Finish callback: removes the spent tween so the next AddComponent leaves one TweenPosition
    /// for GetComponent, then restarts the cloud after 0.5 s, closing the loop.
    /// </summary>
    public void DestroyCloud()
    {
        Destroy(GameObject.Find("Cloud").GetComponent<TweenPosition>());
        Invoke("TweenInstantiate", 0.5f);
    }

       
    
    /// <summary>
    /// Same loop for Cloud2 moving right to left: the first pass takes 13 s at y 36, every later
    /// one 7 s at y -300.
    /// </summary>
    void TweenInstantiate2()
    {
        if (CloudMove2)
        {
            GameObject.Find("Cloud2").AddComponent<TweenPosition>();

            GameObject.Find("Cloud2").GetComponent<TweenPosition>().from = new Vector2(600, -300);
            GameObject.Find("Cloud2").GetComponent<TweenPosition>().to = new Vector2(-600, -300);
            GameObject.Find("Cloud2").GetComponent<TweenPosition>().duration = 7;
            GameObject.Find("Cloud2").GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("Cloud2").GetComponent<TweenPosition>().AddOnFinished(DestroyCloud2);

            CloudMove2 = true;
        }
        else
        {
            GameObject.Find("Cloud2").AddComponent<TweenPosition>();

            GameObject.Find("Cloud2").GetComponent<TweenPosition>().from = new Vector2(600, 36);
            GameObject.Find("Cloud2").GetComponent<TweenPosition>().to = new Vector2(-600, 36);
            GameObject.Find("Cloud2").GetComponent<TweenPosition>().duration = 13;
            GameObject.Find("Cloud2").GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("Cloud2").GetComponent<TweenPosition>().AddOnFinished(DestroyCloud2);


            CloudMove2 = true;
        }
    }

    bool CloudMove2;


    public void DestroyCloud2()
    {
        Destroy(GameObject.Find("Cloud2").GetComponent<TweenPosition>());
        Invoke("TweenInstantiate2", 0.5f);
    }

    public void eyeCloseAnimation()
    {
        StartCoroutine("EyesAnim");
    }

    /// <summary>
    /// The image is found again for the hide, so both steps depend on eyesClose1 existing when each
    /// runs.
    /// </summary>
    IEnumerator EyesAnim()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject.Find("eyesClose" + characterNo).GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(0.3f);
        GameObject.Find("eyesClose" + characterNo).GetComponent<Image>().enabled = false;
    }

    void Update()
    {

    }

    /// <summary>
    /// The sprite goes on the passed image rather than a named object. Start never plays the music,
    /// so with pref 0 the first press pauses BackgroundMusic and stores 1.
    /// </summary>
    public void musicButton(RectTransform image)
    {
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
            image.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/sound_off");
            PlayerPrefs.SetInt("Music", 1);

        }
        else
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
            image.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI/sound_on");
            PlayerPrefs.SetInt("Music", 0);

        }
    }

    bool settingClick = true;

    /// <summary>
    /// Toggles home and sound between hidden at y 450 and shown at y 350 and 250; settings stays
    /// disabled until settigAnimFinish.
    /// </summary>
    public void settingBtnClick()
    {
        GameObject.Find("SettingButton").GetComponent<Button>().interactable = false;

        if (settingClick)
        {
            settingClick = false;

            GameObject.Find("HomeButton").AddComponent<TweenPosition>();

            GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(300, 450);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(300, 350);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;


            GameObject.Find("SoundButton").AddComponent<TweenPosition>();

            GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(300, 450);
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(300, 250);
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.4f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;

            // On the sound tween because it ends last: 0.4 s delay plus 0.2 s duration is 0.6 s.
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);


        }
        else
        {
            settingClick = true;

            GameObject.Find("HomeButton").AddComponent<TweenPosition>();

            GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(300, 350);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(300, 450);
            // When hiding, home has the longer 0.4 s delay and ends last, so the callback moves to
            // it.
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().delay = 0.4f;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;

            GameObject.Find("SoundButton").AddComponent<TweenPosition>();

            GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(300, 250);
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(300, 450);
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.2f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;
        }
    }

    /// <summary>
    /// Re-enables settings and destroys both tweens so the next click's AddComponent leaves one per
    /// button.
    /// </summary>
    public void settigAnimFinish()
    {
        GameObject.Find("SettingButton").GetComponent<Button>().interactable = true;

        Destroy(GameObject.Find("HomeButton").GetComponent<TweenPosition>());
        Destroy(GameObject.Find("SoundButton").GetComponent<TweenPosition>());
    }

    /// <summary>
    /// Flips Sound between 0 and 1, any non-zero going to 0; this class never reads it.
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
        Destroy(GameObject.Find("AppTrackerAndroid"));
        Destroy(GameObject.Find("Chartboost"));
        Destroy(GameObject.Find("BackgroundMusic"));
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Accepted only if UnlockCharacters is at least characterNo - 1: with the pref at 0 only entry
    /// 1 passes, at 2 entries 1 to 3 pass. A refused click plays the button sound and nothing else.
    /// </summary>
    public void LoadLevel(int characterNo)
    {
        soundEffects.audioClipSound(0, 0);
        if (PlayerPrefs.GetInt("UnlockCharacters") >= characterNo - 1)
        {
            StaticVariables.CharacterSelect = characterNo;

            // For n from 1 to 5 the particle object moves 100 units above Level n, whose rotation
            // is zeroed and TweenRotation stopped. Any other n leaves the particles in place but
            // still plays them and loads.
            if (characterNo == 1)
            {
                GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level1").transform.localPosition + new Vector3(0, 100, 0);
                GameObject.Find("Level1").transform.localRotation = Quaternion.Euler(0, 0, 0);
                GameObject.Find("Level1").GetComponent<TweenRotation>().enabled = false;
            }
            else if (characterNo == 2)
            {
                GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level2").transform.localPosition + new Vector3(0, 100, 0);
                GameObject.Find("Level2").transform.localRotation = Quaternion.Euler(0, 0, 0);
                GameObject.Find("Level2").GetComponent<TweenRotation>().enabled = false;
            }

            if (characterNo == 3)
            {
                GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level3").transform.localPosition + new Vector3(0, 100, 0);
                GameObject.Find("Level3").transform.localRotation = Quaternion.Euler(0, 0, 0);
                GameObject.Find("Level3").GetComponent<TweenRotation>().enabled = false;
            }

            if (characterNo == 4)
            {
                GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level4").transform.localPosition + new Vector3(0, 100, 0);
                GameObject.Find("Level4").transform.localRotation = Quaternion.Euler(0, 0, 0);
                GameObject.Find("Level4").GetComponent<TweenRotation>().enabled = false;
            }

            if (characterNo == 5)
            {
                GameObject.Find("particleBlink").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("Level5").transform.localPosition + new Vector3(0, 100, 0);
                GameObject.Find("Level5").transform.localRotation = Quaternion.Euler(0, 0, 0);
                GameObject.Find("Level5").GetComponent<TweenRotation>().enabled = false;
            }

            GameObject.Find("particleBlink").GetComponent<ParticleSystem>().Play();


            // The scene switch waits 1 s after the particles start; Invoke by name needs
            // LoadGamePlay to keep this name.
            Invoke("LoadGamePlay", 1);
        }
    }

    /// <summary>
    /// Scene is chosen by exact object name, including the space in "Eye Button"; any other name
    /// loads nothing and plays no sound.
    /// </summary>
    public void LoadScene(RectTransform image)
    {
        if (image.name == "NoseButton")
        {
            Application.LoadLevel("NoseTreatmentScene");
        }
        else if (image.name == "LipsButton")
        {
            Application.LoadLevel("LipsScene");
        }
        else if (image.name == "Eye Button")
        {
            Application.LoadLevel("EyeTreatmentScene");
        }
        else if (image.name == "CheekButton")
        {
            Application.LoadLevel("CheekTreatmentScene");
        }

    }

    /// <summary>
    /// Ad first, then the scene; the entry number is already in StaticVariables.
    /// </summary>
    void LoadGamePlay()
    {
        ShowInterstitial();
        Application.LoadLevel("GamePlay1");
    }



	/// <summary>
	/// Replaces the static ad with a new one and starts loading; loading completes later, so
	/// IsLoaded may still be false soon after.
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
	/// Shows a loaded ad and requests the next at once; otherwise calls the AlternateAdCall
	/// fallback. A null field throws here.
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
