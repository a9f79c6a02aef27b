/*
 * Runs the tool trays of the face-treatment scenes through UI event callbacks that receive the
 * dragged RectTransform. BeginDrag swaps a tray's idle picture for its held child and switches
 * hints. Drag, or a tool-specific drag method, moves the tray or advances a fill or rotation, and
 * EndDrag snaps it back to a fixed anchored position. When a step completes, coroutines and tween
 * finished-callbacks return the tool and set the next tray's tag to "Untagged", which unlocks it,
 * while the tag "NotMove" blocks every drag branch. Progress flags are shared through
 * StaticVariables, and objects are looked up by name on each call.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// One component per scene holds the inspector-assigned layers and the pointer history used by the
/// drag handlers; every handler finds the other scene objects by name, so renaming an object in the
/// scene silently changes which branch runs.
/// </summary>
public class TouchTools : MonoBehaviour
{
	/// <summary>
	/// Pointer screen position left by the previous Drag or injectionFillingDrag call. Both methods
	/// compare the current pointer y against it to detect a downward move, and both overwrite it,
	/// so they share one history.
	/// </summary>
	private Vector2 lastTouchPosition;
	/// <summary>
	/// Pointer position from the previous MarkerDrag call, compared on x to detect a leftward move.
	/// Only MarkerDrag writes it, so Drag calls on other objects do not change that comparison.
	/// </summary>
	private Vector2 lastMarkerTouchPosition;
	/// <summary>
	/// Last pointer position for LazerDrag only, kept apart for the same reason as
	/// lastMarkerTouchPosition.
	/// </summary>
	private Vector2 lastLazerTouchPosition;
	/// <summary>
	/// Cached in Start and used by BoneRotate, dropperPointerDown and the button handlers to play
	/// clips by index, so Start must have run before any of them fires.
	/// </summary>
	private SoundEffectPlay soundEffects;
	
	/// <summary>
	/// EyesTools1 is deactivated and EyesTools2 activated by DragInjuryVisible once the eye injury
	/// drag has begun.
	/// </summary>
	public GameObject EyesTools1;
	public GameObject EyesTools2;
	/// <summary>
	/// Step counter for BoneRotate, which sets the angle to rotateValue*0.5 and then increments it.
	/// The first call sets 0 degrees and the 29th sets 14, still inside the range; the 30th sets
	/// 14.5, the first angle above 14, and that ends the rotation.
	/// </summary>
	private int rotateValue;
	/// <summary>
	/// Set on the first BoneRotate step so clip index 4 plays one time for the life of this
	/// component; nothing here resets it.
	/// </summary>
	private bool soundplayOnce;
	/// <summary>
	/// True while the Home and Sound buttons are tucked away; settingBtnClick flips it on each
	/// press to choose between sliding them in and sliding them out.
	/// </summary>
	private bool settingClick= true;
	/// <summary>
	/// ToolsLayer1 is hidden and ToolsLayer2 shown by BoneMoveBack after the bone tool has
	/// returned.
	/// </summary>
	public GameObject ToolsLayer1;
	public GameObject ToolsLayer2;
	/// <summary>
	/// Activated by InjectionMoveBack once LipsInjectionAlpha has dropped to 0.11 or below,
	/// together with revealing the wax machine.
	/// </summary>
	public GameObject Mask2;
	
	
	// Use this for initialization
	void Start()
	{
      // Looked up once by object name. Each later audioClipSound call relies on this cached
      // reference rather than on a new search.
      soundEffects = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();

		// The Music preference uses 0 for playing and 1 for paused, the same encoding musicButton
		// writes. PlayerPrefs.GetInt returns 0 for a key that was never set, so music starts on by
		// default. Any other stored value leaves both the music and the icon as they are.
		if(PlayerPrefs.GetInt("Music")== 0)//music
				{
					GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
					// Resources.Load takes a path relative to a Resources folder; the "as Sprite"
					// cast yields null if the asset is missing or is not a sprite.
					GameObject.Find("SoundButton").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = (Resources.Load("2- Selection Screen/sound-on",typeof(Sprite))as Sprite);
				}
		else if(PlayerPrefs.GetInt("Music")== 1)
				{
					GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
					GameObject.Find("SoundButton").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = (Resources.Load("2- Selection Screen/sound-off",typeof(Sprite))as Sprite);
				}
	}
	
	// Update is called once per frame
	void Update()
	{
		

	}
	
	
	/// <summary>
	/// Each DestroyTween method removes the TweenPosition from a fixed set of trays, which stops
	/// their entry movement. Later code adds a fresh TweenPosition to some of these trays and reads
	/// it back with GetComponent, which returns the first one found, so a leftover tween would be
	/// the one configured. This method also reveals the eye tissue box image and the first arrow
	/// hint.
	/// </summary>
	public void DestroyTweenCommon ()
	{
		Destroy(GameObject.Find("InjectionTrayEyes").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("TissueBoxTrayEyes1").GetComponent<TweenPosition>());
		GameObject.Find("TissueBoxTrayEyes").GetComponent<UnityEngine.UI.Image>().enabled = true;
		GameObject.Find("ArrowHint1").GetComponent<UnityEngine.UI.Image>().enabled = true;
		
	}
	
	/// <summary>
	/// Clears the entry tweens of the first nose tool set. InjectionTray later receives a return
	/// tween from injectionFillingDrag, and KnifeTray is moved by iTween after the cut.
	/// </summary>
	public void DestroyTweenTool ()
	{
		Destroy(GameObject.Find("InjectionTray").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("CottonTray").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("KnifeTray").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("LensTray").GetComponent<TweenPosition>());
		
	}
	
	/// <summary>
	/// DropperTray must lose this tween before dropperAnimFinished adds its own return tween and
	/// configures it through GetComponent.
	/// </summary>
	public void DestroyTweenTool2()
	{
		Destroy(GameObject.Find("LazerTray").GetComponent<TweenPosition>());
	    Destroy(GameObject.Find("BoneAngleTray").GetComponent<TweenPosition>());	
		Destroy(GameObject.Find("DropperTray").GetComponent<TweenPosition>());
	}
	
	/// <summary>
	/// Also enables the TissueBoxTray image, which BeginDrag hides again while that tray is held.
	/// </summary>
	public void DestroyLipsTweenTool1()
	{
		Destroy(GameObject.Find("SprayTray").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("ChipStickTray1").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("TissueBoxOnTray").GetComponent<TweenPosition>());
		GameObject.Find("TissueBoxTray").GetComponent<UnityEngine.UI.Image>().enabled = true;
	}
	
	/// <summary>
	/// InjectionTrayLips gets a return tween added in injectionFillingDrag, so the entry tween is
	/// removed here first.
	/// </summary>
	public void DestroyLipsTweenTool2()
	{
		Destroy(GameObject.Find("InjectionTrayLips").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("WaxMachineTray").GetComponent<TweenPosition>());
	}
	
	/// <summary>
	/// Marker receives a new TweenPosition in MarkerDrag and LazerTrayEyes in LazerDrag, so their
	/// entry tweens are removed beforehand.
	/// </summary>
	public void DestroyEyesTweenTool1()
	{
		Destroy(GameObject.Find("Marker").GetComponent<TweenPosition>());
	    Destroy(GameObject.Find("CottonTrayEyes").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("LazerTrayEyes").GetComponent<TweenPosition>());
	}
	
	/// <summary>
	/// Second eye tool set; these trays are only positioned directly by BeginDrag, Drag and EndDrag
	/// afterwards.
	/// </summary>
	public void DestroyEyesTweenTool2()
	{
		Destroy(GameObject.Find("ScissorTray").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("GelTray").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("EyeBrowTray").GetComponent<TweenPosition>());
	}
	
	/// <summary>
	/// InjectionTrayCheek gets a return tween in injectionFillingDrag, so its entry tween must be
	/// gone first.
	/// </summary>
	public void DestroyCheekTweenTool1()
	{
		Destroy(GameObject.Find("CottonTrayCheek").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("InjectionTrayCheek").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("GelTrayCheek").GetComponent<TweenPosition>());
	}
	
	public void DestroyCheekTweenTool2()
	{
		Destroy(GameObject.Find("BandageTrayCheek").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("NeedleTrayCheek").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("ScissorTrayCheek").GetComponent<TweenPosition>());
	}
	
	/// <summary>
	/// Besides stopping the tweens, enables the bleach and cheek tissue box images; BeginDrag hides
	/// each of them while it is held.
	/// </summary>
	public void DestroyCheekTweenTool3()
	{
		Destroy(GameObject.Find("BleechTrayEmpty").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("SprayTrayCheek").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("TissueBoxTray2Cheek").GetComponent<TweenPosition>());
		GameObject.Find("BleechTrayCheek").GetComponent<UnityEngine.UI.Image>().enabled = true;
		GameObject.Find("TissueBoxTrayCheek").GetComponent<UnityEngine.UI.Image>().enabled = true;
		
	}
	
	//		common
	public void BeginDrag(RectTransform image)
	{	
		// BeginDrag picks a branch by the tray's name, and each branch needs a tag other than
		// "NotMove". A typical branch hides the idle image, shows the held child, moves the tray
		// to the end of its parent's children so it draws on top, and swaps ArrowHint for a target
		// hint. The branches form three separate if/else chains, starting here, at
		// InjectionTrayLips and at InjectionTrayCheek. Since every name is distinct, at most one
		// branch runs per call.
		if(image.name == "InjectionTray" && image.gameObject.tag !="NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			// Injection trays activate a whole child object rather than only an Image. EndDrag and
			// InjectionMoveBack deactivate that child again.
			image.transform.GetChild(0).gameObject.SetActive(true);
			// UI elements later in the sibling order are drawn above earlier ones, so this keeps
			// the held tool over the other trays during the drag.
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
			
		}
		else if(image.name == "CottonTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			// The cotton step shows the pointing hand instead of the circle; EndDrag hides it
			// again when the cotton is released.
			GameObject.Find("PointHandHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
			
		}
		else if(image.name == "KnifeTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
			
		}
		else if(image.name == "LensTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			// LensTray only swaps images and hides the arrow; no target hint is shown for it.
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			
		}
		else if(image.name == "LazerTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			// LazerTray shows two children while held, and EndDrag hides both of them.
			image.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		
		
		else if(image.name == "DropperTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "BoneAngleTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "NeedleTray" && image.gameObject.tag != "NotMove")
		{
			// NeedleTray and BandageTray keep their own image while dragged; only draw order and
			// hints change.
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		
	   }
		
		else if(image.name == "BandageTray" && image.gameObject.tag != "NotMove")
		{
			
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		
	   }
		
	   // A new if starts the lips and eyes chain, so it is tested even when a nose branch above
	   // has run; with distinct names, it cannot match the same tray.
	   if(image.name == "InjectionTrayLips" && image.gameObject.tag !="NotMove")//lips
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).gameObject.SetActive(true);
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
		}
		
		else if(image.name == "ChipStickTray" && image.gameObject.tag != "NotMove")
		{
			// ChipStickTray only moves to the front; its image and the hints stay as they are.
			image.transform.SetAsLastSibling();
			
		}
		else if(image.name == "SprayTray" && image.gameObject.tag != "NotMove")
		{
			
			// The spray particles play for the whole drag and stop in EndDrag, together with
			// SpraySound.
			image.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			// Play would restart a clip that is already sounding, so the isPlaying check lets a
			// running spray sound continue.
			if(!GameObject.Find("SpraySound").GetComponent<AudioSource>().isPlaying)
		 {
		   GameObject.Find("SpraySound").GetComponent<AudioSource>().Play();
		  } 
			
			
		}
		
		else if(image.name == "TissueBoxTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			
		}
		else if(image.name == "WaxMachineTray" && image.gameObject.tag != "NotMove")
		{
			
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			
		}
		else if(image.name == "TissueBoxTray2" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			
		}
		else if(image.name == "InjectionTrayEyes" && image.gameObject.tag !="NotMove")//eyes
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).gameObject.SetActive(true);
			// The eye injection uses ArrowHint1 rather than ArrowHint, and EndDrag restores
			// ArrowHint1 for this tray.
			GameObject.Find("ArrowHint1").GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.SetAsLastSibling();
		}
		else if(image.name == "TissueBoxTrayEyes" && image.gameObject.tag !="NotMove")//eyes
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			// The circle and its rotation tween are switched on only when the circle is hidden,
			// leaving a circle that is already visible as it is.
			if(!GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled)
			{
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("CircleHint").GetComponent<TweenRotation>().enabled = true;
			}
			GameObject.Find("ArrowHint1").GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
		}
		else if(image.name == "ClothTray" && image.gameObject.tag !="NotMove")//eyes
		{
			// ClothTray and TopLight only come to the front; EndDrag later returns them to fixed
			// spots.
			image.transform.SetAsLastSibling();
		}
		else if(image.name == "TopLight" && image.gameObject.tag !="NotMove")//eyes
		{
			image.transform.SetAsLastSibling();
		}
		else if(image.name == "Marker" && image.gameObject.tag !="NotMove")//eyes
		{
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			// The eye tools use CircleHint2 rather than CircleHint, and EndDrag hides it for the
			// same trays.
			GameObject.Find("CircleHint2").GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
		}
        else if(image.name == "CottonTrayEyes" && image.gameObject.tag !="NotMove")//eyes
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;	
			GameObject.Find("PointHandHint2").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "LazerTrayEyes" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			// The laser's held picture is a child with a child of its own; both are enabled here
			// and disabled again in EndDrag and MoveBack.
			image.transform.GetChild(0).GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;	
			GameObject.Find("CircleHint2").GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			
		}
		else if(image.name == "ScissorTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			// The scissors show two children while held, and EndDrag disables both.
			image.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;	
			GameObject.Find("CircleHint2").GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
		}
	    else if(image.name == "GelTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		
		}
		
		else if(image.name == "EyeBrowTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		
		}
		
		// Third chain, for the cheek and nose trays; like the second, it is tested independently
		// of the chains above.
		if(image.name == "InjectionTrayCheek" && image.gameObject.tag !="NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			// Same pattern as the other injection trays: a whole child is activated, and EndDrag
			// and InjectionMoveBack deactivate it again.
			image.transform.GetChild(0).gameObject.SetActive(true);
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
		}
		else if(image.name == "CottonTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			
		}
	    else if(image.name == "GelTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		
		}
		else if(image.name == "BandageTrayCheek" && image.gameObject.tag != "NotMove")
		{
			
			image.transform.SetAsLastSibling();
			
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		
		}
		else if(image.name == "NeedleTrayCheek" && image.gameObject.tag != "NotMove")
		{
			
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		
	   }
		else if(image.name == "ScissorTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		    GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
		}
		else if(image.name == "BleechTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			// BleechTrayEmpty is shown at the tray's resting spot while the full bleach tray is
			// carried, and EndDrag hides it again.
			GameObject.Find("BleechTrayEmpty").GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
		else if(image.name == "SprayTrayCheek" && image.gameObject.tag != "NotMove")
		{
			
			// Same spray pattern as SprayTray. This branch moves the tray to the front before
			// touching the hint, and it shows no circle hint.
			image.transform.GetChild(0).GetComponent<ParticleSystem>().Play();
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			// Starts SpraySound only if it is silent, so an already running spray sound carries
			// on.
			if(!GameObject.Find("SpraySound").GetComponent<AudioSource>().isPlaying)
			{
			GameObject.Find("SpraySound").GetComponent<AudioSource>().Play();
		    }	
			
		}
		
		else if(image.name == "TissueBoxTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			
		}
		else if(image.name == "BpTray" && image.gameObject.tag != "NotMove")//nose
		{
			
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			// The three nose check-up trays share one pattern: swap to the held child, come to the
			// front and show AppliedHint instead of ArrowHint.
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "SthethTray" && image.gameObject.tag != "NotMove")//nose
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "ThermometerTray" && image.gameObject.tag != "NotMove")//nose
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.SetAsLastSibling();
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
		}
		
	}
	
	
	/// <summary>
	/// For a movable tray, follows the pointer. For a tray tagged NotMove, runs the knife cut
	/// instead, but only while StaticVariables.knifeBool is set.
	/// </summary>
	public void Drag(RectTransform image)
	{
		if(image.gameObject.tag != "NotMove")
		{

			// Converts the pointer's screen position to world space at depth 10 in front of the
			// main camera and assigns the whole point, so the tray also takes that depth.
			image.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
			
		}
		else if(StaticVariables.knifeBool)
		{
			 // Each call in which the pointer is lower than on the previous call moves the knife
			 // down 5.15 local units and adds 0.01 to KnifeCut's fill. Starting from an empty
			 // fill, about 100 downward calls fill it, which moves the knife about 515 units in
			 // all.
			 if(Input.mousePosition.y < lastTouchPosition.y && GameObject.Find("KnifeCut").GetComponent<UnityEngine.UI.Image>().fillAmount < 1)
             {
                image.transform.localPosition = new Vector3(image.transform.localPosition.x, image.transform.localPosition.y - 5.15f, 0);
                // The fill only grows on downward moves; upward or sideways moves leave both the
                // knife and the fill unchanged.
                GameObject.Find("KnifeCut").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.01f;
             }
            else if(GameObject.Find("KnifeCut").GetComponent<UnityEngine.UI.Image>().fillAmount >= 1)
            {
				// Reached on the first call that finds the fill full, whatever the pointer's
				// direction. The knife is locked with NotMove, and clearing knifeBool stops
				// further cut steps.
				image.gameObject.tag = "NotMove";
				GameObject.Find("PointHandHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
				StaticVariables.knifeBool = false;
				image.GetComponent<UnityEngine.UI.Image>().enabled = true;
				image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
				// iTween slides KnifeTray down over 0.5 s. MoveBack waits 0.55 s, so the
				// re-anchoring in its KnifeTray branch happens after the slide ends.
				iTween.MoveTo(GameObject.Find("KnifeTray"), iTween.Hash("position", new Vector3(80,-471,0),"time",0.5,"islocal",true));
				StartCoroutine("MoveBack",GameObject.Find("KnifeTray"));
		}
		}
		
		// Updated on every call, including plain tray drags, so the next downward test compares
		// against the latest pointer position.
		lastTouchPosition = Input.mousePosition;
	 }
	
	/// <summary>
	/// Each press removes 0.05 of fill while the fill is at least 0.1. From a full fill the presses
	/// step it down to about 0.05. The first press that finds it under 0.1 sets it to 0, shows the
	/// arrow hint again and unlocks ScissorTrayCheek.
	/// </summary>
	public void BandagePressDown (RectTransform image)
	{
		
        	print("BandagePress");
			if(image.GetComponent<UnityEngine.UI.Image>().fillAmount >= 0.1)
			{
				image.GetComponent<UnityEngine.UI.Image>().fillAmount -= 0.05f;
			}
			else
			{
				image.GetComponent<UnityEngine.UI.Image>().fillAmount = 0;
				GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
				GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = true;
				// Setting the tag to "Untagged" is what lets the BeginDrag, Drag and EndDrag
				// branches act on the scissors from now on.
				GameObject.Find("ScissorTrayCheek").tag = "Untagged";
				
			}
		
		
	}
	
	public void BoneRotate (RectTransform image)
	{   
		// eulerAngles.z is reported in the range 0 to 360. Once the tool passes 14 degrees, for
		// example at 14.5, this check fails, and later calls do nothing while the angle stays
		// above 14.
		if(image.transform.eulerAngles.z <= 14 && image.tag != "NotMove")
		{
		
		  if(!soundplayOnce)
		  {
			  // Clip index 4 plays on the first accepted step only, because soundplayOnce is never
			  // cleared here.
			  soundEffects.audioClipSound(4,0f);
		      soundplayOnce =  true;
		  }
		  
		  // The angle is derived from the counter, not from the current rotation: rotateValue 0, 1
		  // and 2 give 0, 0.5 and 1 degrees, so each accepted call adds half a degree.
		  image.transform.localRotation = Quaternion.Euler(0,0,(rotateValue++)*0.5f);
		  // NoseBone turns along with the tool, half a degree per step, added to its current z
		  // angle.
		  GameObject.Find("NoseBone").transform.localRotation = Quaternion.Euler(0,0,GameObject.Find("NoseBone").transform.eulerAngles.z + 0.5f);
		
		if(image.transform.eulerAngles.z > 14)
		{
			// Two queued iTween moves on the parent tray: first to x 270 over 0.5 s, then 0.6 s
			// later to its resting spot over 0.5 s. BoneMoveBack is timed to start its work once
			// these have run.
			iTween.MoveTo(image.transform.parent.gameObject, iTween.Hash("x",  270,"time",0.5,"islocal",true));
			iTween.MoveTo(image.transform.parent.gameObject, iTween.Hash("position", new Vector3(310,-469,0),"time",0.5,"islocal",true,"delay",0.6f));
			StartCoroutine("BoneMoveBack",image.transform.parent.gameObject);
		}
	   }
	}
	
	
	
		
	/// <summary>
	/// Timeline: at 1 s it restores the tray's idle image; at 1.3 s it re-anchors the tray to
	/// bottom centre at (235,-419), the spot EndDrag uses for BoneAngleTray; at 2.3 s it hides
	/// SecondScreen, swaps the tool layers and re-aims the arrow hint.
	/// </summary>
	IEnumerator BoneMoveBack(GameObject gObject)
	{
		yield return new WaitForSeconds(1.0f);
		gObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
		gObject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
		yield return new WaitForSeconds(0.3f);
		// Anchors are set before anchoredPosition, because anchoredPosition is measured from the
		// anchor point; the reverse order would leave the tray offset from the intended spot.
		gObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
		gObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
		gObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(235,-419);
		yield return new WaitForSeconds(1.0f);
		// GameObject.Find returns active objects only, so SecondScreen has to be active at this
		// point for this line to find it.
		GameObject.Find("SecondScreen").SetActive(false);
		ToolsLayer1.SetActive(false);
		ToolsLayer2.SetActive(true);
		// The circle hint is moved up and the arrow's tween path is given new start and end points
		// before the tween is enabled, so the bounce starts on the new path.
		GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(0,350);
		GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(-115,-368,0);
		GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(-115,-388,0);
		GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled  = true;
		GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
	}
	
	/// <summary>
	/// While MarkerDragStart is set, each call with the pointer left of its previous x turns the
	/// marker 1.7 degrees about the Centre object, lowering its z angle, and adds 0.02 to
	/// MarkerMark's fill. Steps happen only while the fill is under 1.
	/// </summary>
	public void MarkerDrag(RectTransform image)
	{
		if(StaticVariables.MarkerDragStart)
		{
             if(Input.mousePosition.x < lastMarkerTouchPosition.x && GameObject.Find("MarkerMark").GetComponent<UnityEngine.UI.Image>().fillAmount < 1)
             {
                image.transform.RotateAround(GameObject.Find("Centre").transform.position,-Vector3.forward, 1.7f);
                GameObject.Find("MarkerMark").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.02f;
				 // The stroke ends when the marker's world z angle falls to 255 or below. For
				 // example, starting from 325 degrees, 41 steps reach 255.3 and the 42nd reaches
				 // 253.6, which ends the stroke; the fill is then forced to 1 whatever value it
				 // had reached.
				 if(image.gameObject.transform.rotation.eulerAngles.z <= 255.0f)
				 {
					 // Clearing MarkerDragStart stops further steps, so the end block runs only
					 // once for each time the flag is set.
					 StaticVariables.MarkerDragStart = false;
					GameObject.Find("MarkerMark").GetComponent<UnityEngine.UI.Image>().fillAmount = 1;
				
					image.transform.localRotation = Quaternion.Euler(0,0,325);
					// A fresh tween is added here, which is why DestroyEyesTweenTool1 removes the
					// Marker's entry tween beforehand. It slides the marker to (-211,-426) over
					// 0.5 s.
					image.gameObject.AddComponent<TweenPosition>();
					image.GetComponent<TweenPosition>().from = image.transform.localPosition;
					image.GetComponent<TweenPosition>().to = new Vector2(-211,-426);
					image.GetComponent<TweenPosition>().duration = 0.5f;
					image.GetComponent<TweenPosition>().enabled = true;
					GameObject.Find("PointHandHint2").GetComponent<UnityEngine.UI.Image>().enabled = false;
					
					// MoveBack's Marker branch waits 0.55 s, then re-anchors the marker at
					// (-211,-376), the spot EndDrag also uses, and unlocks CottonTrayEyes.
					StartCoroutine("MoveBack",image.gameObject);
					

				 }

             }
		}
		
		// Recorded on every call, even when the flag is off, so the first step after the flag is
		// set compares against a current position.
		lastMarkerTouchPosition = Input.mousePosition;
	}
	
	
	/// <summary>
	/// Same scheme as MarkerDrag, applied to the laser that is a child of LazerTrayEyes. The fill
	/// goes to LazerEyesInjury and the stroke ends at 273.5 degrees. The parent tray is the object
	/// that tweens back and goes through MoveBack.
	/// </summary>
	public void LazerDrag(RectTransform image)
	{
		if(StaticVariables.LazerDragStart)
		{
             if(Input.mousePosition.x < lastLazerTouchPosition.x && GameObject.Find("LazerEyesInjury").GetComponent<UnityEngine.UI.Image>().fillAmount < 1)
             {
                image.transform.RotateAround(GameObject.Find("Centre").transform.position,-Vector3.forward, 1.7f);
                GameObject.Find("LazerEyesInjury").GetComponent<UnityEngine.UI.Image>().fillAmount += 0.02f;
				 // Ends once the world z angle is 273.5 or below, or the fill test fails; as in
				 // MarkerDrag, the end block forces the fill to 1.
				 if(image.gameObject.transform.rotation.eulerAngles.z <= 273.5)
				 {
					 StaticVariables.LazerDragStart = false;
					GameObject.Find("LazerEyesInjury").GetComponent<UnityEngine.UI.Image>().fillAmount = 1;
				
					// The child laser goes back to zero rotation at its parent's origin, so the
					// next time the tray is shown, the laser sits unrotated inside it.
					image.transform.localRotation = Quaternion.Euler(0,0,0);
					image.transform.localPosition = new Vector3(0,0,0);
					image.transform.parent.gameObject.AddComponent<TweenPosition>();
					// The parent tween starts from where the tray stands now.
					image.transform.parent.GetComponent<TweenPosition>().from = image.transform.parent.localPosition;
					image.transform.parent.GetComponent<TweenPosition>().to = new Vector2(196,-440);
					image.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
					image.transform.parent.GetComponent<TweenPosition>().enabled = true;
					
					GameObject.Find("PointHandHint2").GetComponent<UnityEngine.UI.Image>().enabled = false;
					// The hint's tween is disabled as well as its image, which stops its motion
					// while it is hidden.
					GameObject.Find("PointHandHint2").GetComponent<TweenPosition>().enabled = false;
					// MoveBack's LazerTrayEyes branch later sets DragForward, the flag
					// InjuryDragScale needs before it starts.
					StartCoroutine("MoveBack",image.transform.parent.gameObject);
					

				 }

             }
		}
		
		lastLazerTouchPosition = Input.mousePosition;
	}
	
	
	
	IEnumerator MoveBack(GameObject gObject)
	{
		// 0.55 s is just longer than the 0.5 s return movements started by Drag, MarkerDrag and
		// LazerDrag, so the re-anchoring happens after they have arrived. Objects whose name
		// matches none of the three branches are left as they are.
		yield return new WaitForSeconds(0.55f);
		if(gObject.name == "KnifeTray")
		{
			
	    // Each branch anchors to bottom centre (0.5,0) before setting anchoredPosition, so the
	    // resting coordinates are read from that point.
	    gObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
		gObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
		gObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(80,-421);
		// After 0.2 s, iTween stretches KnifeCut to an x scale of 8 over 0.5 s.
		iTween.ScaleTo(GameObject.Find("KnifeCut"), iTween.Hash("x", 8,"time",0.5,"islocal",true,"delay",0.2f));
		GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = true;
		// Unlocks the lens tray as the step after the knife cut.
		GameObject.Find("LensTray").tag = "Untagged";
		}
		else if(gObject.name == "Marker")
		{
			
			gObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
		gObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
		gObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-211,-376);
		// Enabling CottonInjury's BoxCollider2D lets it take part in 2D collisions from now on.
		GameObject.Find("CottonInjury").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = true;
		GameObject.Find("CottonTrayEyes").tag = "Untagged";
		}
		else if(gObject.name == "LazerTrayEyes")
		{
			
			gObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
		gObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
		gObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(196,-397);
		gObject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
		gObject.transform.GetChild(0).GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
		gObject.GetComponent<UnityEngine.UI.Image>().enabled = true;
		// DragForward is set before the 0.2 s wait, so InjuryDragScale can already start before
		// the hand hint appears.
		StaticVariables.DragForward = true;
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("HandHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = true;
		
		}

		
	}
	
	/// <summary>
	/// While InjectionFillingReady is set and the held object's local y is above 146, each call
	/// with the pointer lower than before moves it down one unit and lowers inject4's y scale by
	/// 0.005. If the local y starts at 191, the value InjectionMoveBack restores, 45 downward calls
	/// reach 146, and inject4's scale falls from 1 to about 0.775.
	/// </summary>
	public void injectionFillingDrag(RectTransform image)
	{
		if(StaticVariables.InjectionFillingReady)
		{
		if(image.transform.localPosition.y >146)
		{
			if(Input.mousePosition.y < lastTouchPosition.y)
			{
				// Starts InjectionSound only if it is silent, so an already running injection
				// sound carries on.
				if(!GameObject.Find("InjectionSound").GetComponent<AudioSource>().isPlaying)
		       {
		         GameObject.Find("InjectionSound").GetComponent<AudioSource>().Play();
		       }
				image.transform.localPosition = new Vector2(image.transform.localPosition.x, image.transform.localPosition.y -1);
				GameObject.Find("inject4").transform.localScale = new Vector3(GameObject.Find("inject4").transform.localScale.x, GameObject.Find("inject4").transform.localScale.y - 0.005f,0);
				
				// The step that first brings y to 146 or below completes the injection. After that
				// the outer y check fails, so this block runs once per fill.
				if(image.transform.localPosition.y <= 146)
						{
							// Only the object named injectNose3 counts toward the lips result:
							// each completed injection lowers LipsInjectionAlpha by 0.3 and fades
							// the lips to that alpha over 0.5 s.
							if(image.name == "injectNose3" && GameObject.Find("injectNose3"))
						    {  
								StaticVariables.LipsInjectionAlpha -= 0.3f;
		                        GameObject.Find("lips").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(StaticVariables.LipsInjectionAlpha,0.5f,true);
						       
						   }
		              
					// The tray that GameObject.Find returns shows which scene is running, since
					// Find returns active objects only. The matching branch adds a return tween
					// from the tray's current spot and registers InjectionMoveBack as its finished
					// callback.
					if(GameObject.Find("InjectionTray"))
			{
				GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("InjectionColl").transform.localPosition;
				GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("InjectionTray").AddComponent<TweenPosition>();
				GameObject.Find("InjectionTray").GetComponent<TweenPosition>().from = GameObject.Find("InjectionTray").transform.localPosition;
				GameObject.Find("InjectionTray").GetComponent<TweenPosition>().to = new Vector2(-253, -369);
				GameObject.Find("InjectionTray").GetComponent<TweenPosition>().duration = 0.5f;
				GameObject.Find("InjectionTray").GetComponent<TweenPosition>().enabled = true;
				// InjectionMoveBack runs when this 0.5 s tween finishes, and it destroys the tween
				// so the next injection can add a fresh one.
				GameObject.Find("InjectionTray").GetComponent<TweenPosition>().AddOnFinished( InjectionMoveBack );
		     }
			// This check starts its own if/else chain, separate from the InjectionTray check
			// above. Of the three trays in this chain, only the first one found gets a tween; the
			// lips branch plays no star particles.
			if(GameObject.Find("InjectionTrayLips"))
			{
				
				GameObject.Find("InjectionTrayLips").AddComponent<TweenPosition>();
				GameObject.Find("InjectionTrayLips").GetComponent<TweenPosition>().from = GameObject.Find("InjectionTrayLips").transform.localPosition;
				GameObject.Find("InjectionTrayLips").GetComponent<TweenPosition>().to = new Vector2(-253, -369);
				GameObject.Find("InjectionTrayLips").GetComponent<TweenPosition>().duration = 0.5f;
				GameObject.Find("InjectionTrayLips").GetComponent<TweenPosition>().enabled = true;
				GameObject.Find("InjectionTrayLips").GetComponent<TweenPosition>().AddOnFinished( InjectionMoveBack );
		     }
			
			else if(GameObject.Find("InjectionTrayEyes"))
			{	
				// The stars are placed at the eye injection collider's local position before they
				// play.
				GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("EyeInjColl").transform.localPosition;
				GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("InjectionTrayEyes").AddComponent<TweenPosition>();
				GameObject.Find("InjectionTrayEyes").GetComponent<TweenPosition>().from = GameObject.Find("InjectionTrayEyes").transform.localPosition;
				GameObject.Find("InjectionTrayEyes").GetComponent<TweenPosition>().to = new Vector2(110, -369);
				GameObject.Find("InjectionTrayEyes").GetComponent<TweenPosition>().duration = 0.5f;
				GameObject.Find("InjectionTrayEyes").GetComponent<TweenPosition>().enabled = true;
				GameObject.Find("InjectionTrayEyes").GetComponent<TweenPosition>().AddOnFinished( InjectionMoveBack );
		     }
			
			else if(GameObject.Find("InjectionTrayCheek"))
			{	
				// The cheek branch sends the tray to (-20,-369) and places the stars at the cheek
				// injection collider.
				GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("CheekInjColl").transform.localPosition;
				GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("InjectionTrayCheek").AddComponent<TweenPosition>();
				GameObject.Find("InjectionTrayCheek").GetComponent<TweenPosition>().from = GameObject.Find("InjectionTrayCheek").transform.localPosition;
				GameObject.Find("InjectionTrayCheek").GetComponent<TweenPosition>().to = new Vector2(-20, -369);
				GameObject.Find("InjectionTrayCheek").GetComponent<TweenPosition>().duration = 0.5f;
				GameObject.Find("InjectionTrayCheek").GetComponent<TweenPosition>().enabled = true;
				GameObject.Find("InjectionTrayCheek").GetComponent<TweenPosition>().AddOnFinished( InjectionMoveBack );
		     }
					
					}
			}
		}
		
		}
		// Written back to the field Drag also uses, so switching between the two handlers compares
		// against the latest pointer from either.
		lastTouchPosition = Input.mousePosition;
	}
	
	void InjectionMoveBack()
	{
		// Runs as the finished callback of the return tween. Clearing InjectionFillingReady makes
		// injectionFillingDrag ignore the syringe until the flag is set again.
		StaticVariables.InjectionFillingReady = false;
		if(GameObject.Find("InjectionTray"))
		{
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			// Destroy takes effect at the end of the frame. Later lines in this method set the
			// tray's anchoredPosition directly, and the removed tween cannot overwrite it on later
			// frames.
			Destroy(GameObject.Find("InjectionTray").GetComponent<TweenPosition>());
						// Re-anchoring to bottom centre makes the resting coordinates set further
						// down refer to that point.
						GameObject.Find("InjectionTray").GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
			GameObject.Find("InjectionTray").GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
		}
		if(GameObject.Find("InjectionTrayLips"))
		{
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = true;
			Destroy(GameObject.Find("InjectionTrayLips").GetComponent<TweenPosition>());
			GameObject.Find("InjectionTrayLips").GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
			GameObject.Find("InjectionTrayLips").GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
		}
		else if(GameObject.Find("InjectionTrayEyes"))
		{
			Destroy(GameObject.Find("InjectionTrayEyes").GetComponent<TweenPosition>());
						GameObject.Find("InjectionTrayEyes").GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
			GameObject.Find("InjectionTrayEyes").GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
			
		}
		else if(GameObject.Find("InjectionTrayCheek"))
		{
			Destroy(GameObject.Find("InjectionTrayCheek").GetComponent<TweenPosition>());
						GameObject.Find("InjectionTrayCheek").GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
			GameObject.Find("InjectionTrayCheek").GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		    GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = true;
		}
		
		
		// injectNose3 is reset if it exists, otherwise inject3. Both go to (0,191), above the 146
		// threshold, so the next fill starts from the same height.
		if(GameObject.Find("injectNose3"))
		{
			GameObject.Find("injectNose3").GetComponent<RectTransform>().anchoredPosition = new Vector2(0,191);
		}
		else
		{
			GameObject.Find("inject3").GetComponent<RectTransform>().anchoredPosition = new Vector2(0,191);
		}
		// inject4's y scale is restored to 1, undoing the 0.005 per step shrink from
		// injectionFillingDrag.
		GameObject.Find("inject4").transform.localScale = new Vector2(GameObject.Find("inject4").transform.localScale.x, 1f);
	
			
		// Lips progress: each injection subtracts 0.3. While the value stays above 0.11, the lips
		// tray is unlocked for another injection; once it is 0.11 or below, the wax machine is
		// revealed and unlocked instead. If the value started at 1.0, it would go 0.7, 0.4, 0.1,
		// and the third injection would move on.
		if(StaticVariables.LipsInjectionAlpha > 0.11f && GameObject.Find("injectNose3"))
		{
			 GameObject.Find("InjectionTrayLips").tag = "Untagged";
		}

		else if(GameObject.Find("injectNose3"))
		{
			// The wax machine switches from the UI image on WaxMachineTray1 to the SpriteRenderer
			// on WaxMachineTray, and Mask2 is shown with it.
			GameObject.Find("WaxMachineTray").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("WaxMachineTray1").GetComponent<UnityEngine.UI.Image>().enabled = false;
			Mask2.SetActive(true);
			GameObject.Find("WaxMachineTray").tag = "Untagged";
			
		}

		
		// Second pass per scene: the tray gets back its idle image, its held child is deactivated,
		// and it returns to the resting spot EndDrag uses for it, here (-250,-421).
		if(GameObject.Find("InjectionTray"))
		{
			GameObject.Find("InjectionTray").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("InjectionTray").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("InjectionTray").GetComponent<RectTransform>().anchoredPosition = new Vector2(-250f, -421);
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(0,400);
			// Unlocks CottonTray as the next nose step after the injection.
			GameObject.Find("CottonTray").tag = "Untagged";
		}
		if(GameObject.Find("InjectionTrayLips"))
		{
			GameObject.Find("InjectionTrayLips").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("InjectionTrayLips").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("InjectionTrayLips").GetComponent<RectTransform>().anchoredPosition = new Vector2(-250f, -421);
		}
		else if(GameObject.Find("InjectionTrayEyes"))
		{
			GameObject.Find("InjectionTrayEyes").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("InjectionTrayEyes").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("InjectionTrayEyes").GetComponent<RectTransform>().anchoredPosition = new Vector2(110, 99);
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("CircleHint").GetComponent<TweenRotation>().enabled = false;
			// The pointing hand is placed at its tween's new start before the path is changed, so
			// the restarted tween does not jump.
			GameObject.Find("PointHandHint").transform.localPosition = new Vector3(278,225,0);
			GameObject.Find("PointHandHint").GetComponent<TweenPosition>().from = new Vector3(278,225,0);
			GameObject.Find("PointHandHint").GetComponent<TweenPosition>().to = new Vector3(228,73,0);
			GameObject.Find("PointHandHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("PointHandHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("PointHandHint").GetComponent<TweenPosition>().enabled = true;
			// Unlocks TopLight and starts its scale tween as the next eye step.
			GameObject.Find("TopLight").tag = "Untagged";
			GameObject.Find("TopLight").GetComponent<TweenScale>().enabled = true;
		}
		
		else if(GameObject.Find("InjectionTrayCheek"))
		{
			GameObject.Find("InjectionTrayCheek").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("InjectionTrayCheek").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("InjectionTrayCheek").GetComponent<RectTransform>().anchoredPosition = new Vector2(-20f, -421);
			// Unlocks the cheek gel tray as the next step.
			GameObject.Find("GelTrayCheek").tag = "Untagged";
		}
		// Prints the shared lips alpha and eye blink values to the log after each injection.
		print("LipInj"+StaticVariables.LipsInjectionAlpha);
		print("EyeBlink"+StaticVariables.EyeBlinkStop);
	}
	
	
	
	/// <summary>
	/// Two phases, chosen by StaticVariables flags and only for objects not tagged NotMove. With
	/// DragForward set, the lashes and the object's child are revealed and faded in. With DragBack
	/// set, the child fades out and GelTray is unlocked. Each flag is cleared when used, so each
	/// phase runs once each time it is set.
	/// </summary>
	public void InjuryDragScale (RectTransform image)
	{
		if(image.tag != "NotMove" && StaticVariables.DragForward)
		{
			
			// Cleared first, so the later drag events of the same gesture fall through to the
			// DragBack check instead of running this phase again.
			StaticVariables.DragForward = false;
			// CrossFadeAlpha with a duration of 0 makes the images transparent at once, before
			// they are enabled, so DragInjuryVisible can fade them in from zero instead of having
			// them appear at full alpha.
			GameObject.Find("Lashes1").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,0,true);
			GameObject.Find("Lashes2").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,0,true);
			GameObject.Find("Lashes3").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,0,true);
			GameObject.Find("Lashes4").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,0,true);
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,0,true);
			GameObject.Find("Lashes1").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("Lashes2").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("Lashes3").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("Lashes4").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			// Only Lashes1 gets its BoxCollider2D enabled; the other three lash images are visual
			// only.
			GameObject.Find("Lashes1").GetComponent<BoxCollider2D>().enabled = true;
			StartCoroutine("DragInjuryVisible",image.gameObject);
			GameObject.Find("HandHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
			// HandHint is moved and its tween path changed while it is hidden; this only sets up
			// the new path.
			GameObject.Find("HandHint").transform.localPosition = new Vector2(93,10);
			GameObject.Find("HandHint").GetComponent<TweenPosition>().from = new Vector2(93,10);
			GameObject.Find("HandHint").GetComponent<TweenPosition>().to = new Vector2(73,-58);
		}
		
		else if(image.tag != "NotMove" && StaticVariables.DragBack)
		{
			StaticVariables.DragBack = false;
			// Fades the child out over 0.5 s instead of hiding it, while DragInjury's image is
			// disabled at once.
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,0.5f,true);
			GameObject.Find("HandHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled = false;
			GameObject.Find("DragInjury").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			// Unlocks GelTray as the next eye step.
			GameObject.Find("GelTray").tag = "Untagged";
		}
	}

	IEnumerator DragInjuryVisible(GameObject gobject)
	{
		// After 0.5 s, fades the four lashes and the object's child to full alpha over 0.5 s,
		// swaps the eye tool sets and restores the arrow hint.
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Lashes1").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1,0.5f,true);
		GameObject.Find("Lashes2").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1,0.5f,true);
		GameObject.Find("Lashes3").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1,0.5f,true);
		GameObject.Find("Lashes4").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1,0.5f,true);
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1,0.5f,true);
		EyesTools1.SetActive(false);
		EyesTools2.SetActive(true);
		GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = true;
	}
	
	
	//--------------------End Drag Function------------------
	public void EndDrag(RectTransform image)
	{
		// Release handler mirroring BeginDrag: the branch for the tray's name restores the idle
		// image, hides the held child, sets a fixed anchoredPosition and resets hints, again only
		// for trays not tagged NotMove. A tray locked during its drag, such as the knife after
		// Drag tags it NotMove, is skipped here, and its return is handled by MoveBack. Like
		// BeginDrag, the branches form three separate chains.
		if(image.name == "InjectionTray" && image.gameObject.tag != "NotMove" )
		{
			
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).gameObject.SetActive(false);
			// These are anchoredPosition values, so they depend on the tray's anchors. MoveBack,
			// BoneMoveBack, InjectionMoveBack and dropperMoveBack set bottom-centre anchors before
			// using the same coordinates.
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-250f,-421);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
		}else if(image.name == "CottonTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-80f,-421);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("PointHandHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			
		}else if(image.name == "KnifeTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(80f,-421);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			
		}else if(image.name == "LensTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(250f,-421);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
			
		}
		
		else if(image.name == "LazerTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-209,-397);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			// LazerSound is stopped only if it is playing.
			if(GameObject.Find("LazerSound").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("LazerSound").GetComponent<AudioSource>().Stop();
			}
		}
		
		else if(image.name == "DropperTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(21,-431);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			
		}
		else if(image.name == "BoneAngleTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(235,-419);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
			
		}
		else if(image.name == "NeedleTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-119,-389);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
	    }
		
		else if(image.name == "BandageTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(198,-386);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
			
	    }
		
		
		// Second chain, for the lips and eye trays; it is tested even when a nose branch above has
		// run.
		if(image.name == "InjectionTrayLips" && image.gameObject.tag != "NotMove")//lips
		{
			
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).gameObject.SetActive(false);
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-250f,-421);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
		}
		else if(image.name == "ChipStickTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f,-402);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "SprayTray" && image.gameObject.tag != "NotMove")
		{
			// Stopping the particles and SpraySound here ends the effects that BeginDrag started
			// for this tray.
			image.transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-245,-363);
			
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("SpraySound").GetComponent<AudioSource>().Stop();
		}
		
		else if(image.name == "TissueBoxTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(240,-362);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
		}
		else if(image.name == "WaxMachineTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-485);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
		}
		else if(image.name == "TissueBoxTray2" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(240,-372);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
		}
		else if(image.name == "InjectionTrayEyes" && image.gameObject.tag != "NotMove")//eyes
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).gameObject.SetActive(false);
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(110f,99);
			// The eye injection and tissue trays restore ArrowHint1, matching the hint BeginDrag
			// hid for them.
			GameObject.Find("ArrowHint1").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "TissueBoxTrayEyes" && image.gameObject.tag != "NotMove")//eyes
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-145f,140);
			GameObject.Find("ArrowHint1").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "ClothTray" && image.gameObject.tag !="NotMove")//eyes
		{
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(212,93);
		}
		else if(image.name == "TopLight" && image.gameObject.tag !="NotMove")//eyes
		{
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-148f,326);
		}
		else if(image.name == "Marker" && image.gameObject.tag != "NotMove")//eyes
		{
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-211,-376);
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled = true;
			GameObject.Find("CircleHint2").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
		}
	    else if(image.name == "CottonTrayEyes" && image.gameObject.tag != "NotMove")//eyes
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-29,-419);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;	
			GameObject.Find("PointHandHint2").GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
		else if(image.name == "LazerTrayEyes" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(0).GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(196,-397);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;	
			GameObject.Find("CircleHint2").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
		}
		else if(image.name == "ScissorTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;	
			GameObject.Find("CircleHint2").GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-213,-386);
		}
	    else if(image.name == "GelTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-386);
			// GelTray and EyeBrowTray leave ArrowHint disabled on release, unlike the other
			// branches here, which enable it.
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
		
		else if(image.name == "EyeBrowTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(239, -386);
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
		
		// Third chain, for the cheek and nose trays; InjectionTrayCheek rests at (0,-421) when
		// released here.
		if(image.name == "CottonTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-200f,-421);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			
			
		}
		else if(image.name == "InjectionTrayCheek" && image.gameObject.tag !="NotMove")
		{
			
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).gameObject.SetActive(false);
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-421);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
		}
	    else if(image.name == "GelTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(220,-421);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "BandageTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(29,-406);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
	    }
		else if(image.name == "NeedleTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-192,-389);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
	    }
		else if(image.name == "ScissorTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(220,-401);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		    GameObject.Find("CircleHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
			
		}
		else if(image.name == "BleechTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			// Hides the empty bleach tray again, which BeginDrag showed when the full tray was
			// picked up.
			GameObject.Find("BleechTrayEmpty").GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-185,-360);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "SprayTrayCheek" && image.gameObject.tag != "NotMove")
		{
			 // Same stop as for SprayTray: the particles started by BeginDrag end, and the spray
			 // sound is stopped.
			 image.transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(15f,-354);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("SpraySound").GetComponent<AudioSource>().Stop();
			
		}
		
		else if(image.name == "TissueBoxTrayCheek" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(231,-350);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
		else if(image.name == "BpTray" && image.gameObject.tag != "NotMove")//nose
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(-206,-379);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			// The three nose check-up trays also hide AppliedHint, the hint BeginDrag showed for
			// them.
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
		else if(image.name == "SthethTray" && image.gameObject.tag != "NotMove")//nose
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(5f,-379);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
		else if(image.name == "ThermometerTray" && image.gameObject.tag != "NotMove")//nose
		{
			image.GetComponent<UnityEngine.UI.Image>().enabled = true;
			image.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			image.GetComponent<RectTransform>().anchoredPosition = new Vector2(210,-379);
			GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
		}
		
		
	}
	
	/// <summary>
	/// Acts only while StaticVariables.dropperCollide is set. The flag is cleared first, so
	/// repeated presses during one contact start one drop. The drop image is then tweened from
	/// (1,-104) to (8,-139) over 0.3 s.
	/// </summary>
	public void dropperPointerDown(RectTransform image)
	{
		
		print("Drop Down");
	   if(StaticVariables.dropperCollide)
			{
				soundEffects.audioClipSound(5,0f);
				StaticVariables.dropperCollide = false;
			    GameObject.Find("drop").GetComponent<UnityEngine.UI.Image>().enabled = true;
			    // A new TweenPosition is added for each drop; dropperAnimFinished destroys it, so
			    // the next press starts with only the new one.
			    GameObject.Find("drop").AddComponent<TweenPosition>();
			    GameObject.Find("drop").GetComponent<TweenPosition>().from = new Vector2(1f,-104f);
			    GameObject.Find("drop").GetComponent<TweenPosition>().to = new Vector2(8f,-139f);
			    GameObject.Find("drop").GetComponent<TweenPosition>().duration = 0.3f;
			    // The callback is registered before PlayForward starts the tween, so the drop's
			    // end is caught.
			    GameObject.Find("drop").GetComponent<TweenPosition>().AddOnFinished( dropperAnimFinished );
			    GameObject.Find("drop").GetComponent<TweenPosition>().PlayForward();
			
			
			}
	}
	
	/// <summary>
	/// Clearing dropperCollide again drops any contact reported during the 0.3 s fall. It then
	/// fades DropperInjury out over 0.2 s and, after 0.3 s, sends DropperTray down to (21,-471)
	/// over 0.5 s, with dropperMoveBack chained as the next callback.
	/// </summary>
	void dropperAnimFinished()
	{
		StaticVariables.dropperCollide = false;
		Destroy(GameObject.Find("drop").GetComponent<TweenPosition>());
		GameObject.Find("drop").GetComponent<UnityEngine.UI.Image>().enabled = false;
		GameObject.Find("DropperInjury").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,0.2f,true);
		GameObject.Find("DropperTray").AddComponent<TweenPosition>();
		GameObject.Find("DropperTray").GetComponent<TweenPosition>().from = GameObject.Find("DropperTray").transform.localPosition;
		GameObject.Find("DropperTray").GetComponent<TweenPosition>().to = new Vector2(21,-471);
		GameObject.Find("DropperTray").GetComponent<TweenPosition>().duration = 0.5f;
		GameObject.Find("DropperTray").GetComponent<TweenPosition>().delay = 0.3f;
		GameObject.Find("DropperTray").GetComponent<TweenPosition>().enabled = true;
		GameObject.Find("DropperTray").GetComponent<TweenPosition>().AddOnFinished( dropperMoveBack );
		// The stars are placed at DropperInjury's local position before they play.
		GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = GameObject.Find("DropperInjury").transform.localPosition;
		GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
	}
	
	/// <summary>
	/// Final dropper step: re-anchors the tray to bottom centre, restores its idle image at
	/// (21,-431), the spot EndDrag also uses, and unlocks BoneAngleTray as the next nose step.
	/// </summary>
	void dropperMoveBack()
	{
		GameObject.Find("DropperTray").GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0f);
		GameObject.Find("DropperTray").GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0f);
		GameObject.Find("DropperTray").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
		GameObject.Find("DropperTray").GetComponent<UnityEngine.UI.Image>().enabled = true;
		GameObject.Find ("DropperTray").GetComponent<RectTransform>().anchoredPosition = new Vector2(21,-431);
		GameObject.Find("BoneAngleTray").tag = "Untagged";
		GameObject.Find("ArrowHint").GetComponent<UnityEngine.UI.Image>().enabled = true;
		GameObject.Find("AppliedHint").GetComponent<UnityEngine.UI.Image>().enabled = false;
	}
	
	/// <summary>
	/// The settings button stays non-interactable until settigAnimFinish runs, so a second press
	/// cannot start overlapping tweens. Opening slides HomeButton from y 450 to 350 at once and
	/// SoundButton from 450 to 250 after 0.4 s. Closing reverses both, with delays of 0.4 s for
	/// Home and 0.2 s for Sound.
	/// </summary>
	public void settingBtnClick()
	{
		soundEffects.audioClipSound(0,0f);
		GameObject.Find("SettingButton").GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		if(settingClick)
		{
			settingClick =  false;
			// A new TweenPosition is added on each press; settigAnimFinish destroys both buttons'
			// tweens, so the next press configures only its new one.
			GameObject.Find("HomeButton").AddComponent<TweenPosition>();
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(300,450);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(300,350);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;
			
			GameObject.Find("SoundButton").AddComponent<TweenPosition>();
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(300,450);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(300,250);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.4f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;
			// The callback goes on the tween that ends last: when opening, that is SoundButton at
			// 0.4+0.2=0.6 s, while HomeButton ends at 0.2 s.
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().AddOnFinished( settigAnimFinish );
		}
		else
		{
			settingClick = true;
			GameObject.Find("HomeButton").AddComponent<TweenPosition>();
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(300,350);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(300,450);
			// When closing, HomeButton's tween ends last at 0.4+0.2=0.6 s, against 0.4 s for
			// SoundButton, so the callback is attached here.
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().AddOnFinished( settigAnimFinish );
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().delay = 0.4f;
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;
			
			GameObject.Find("SoundButton").AddComponent<TweenPosition>();
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(300,250);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(300,450);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.2f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;
		}
	}
	
	public void settigAnimFinish()
	{
		// Destroy takes effect at the end of the frame, and the tweens have reached their end
		// values, so the buttons keep their final positions.
		GameObject.Find("SettingButton").GetComponent<UnityEngine.UI.Button>().interactable = true;
		Destroy(GameObject.Find("HomeButton").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("SoundButton").GetComponent<TweenPosition>());
	}
	
	/// <summary>
	/// Toggles the music and stores the new state with the same encoding Start reads: 0 for
	/// playing, 1 for paused. Any stored value other than 0 counts as paused and switches the music
	/// on.
	/// </summary>
	public void musicButton(RectTransform image)
	{
		soundEffects.audioClipSound(0,0f);
		print("Music");
		
	if(PlayerPrefs.GetInt("Music")== 0)//music
				{
					
					GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
					GameObject.Find("SoundButton").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = (Resources.Load("2- Selection Screen/sound-off",typeof(Sprite))as Sprite);
					PlayerPrefs.SetInt("Music",1);
					
				}
		else
				{
					GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
					GameObject.Find("SoundButton").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = (Resources.Load("2- Selection Screen/sound-on",typeof(Sprite))as Sprite);
					PlayerPrefs.SetInt("Music",0);
				}
	}
	
	public void HomeButtonClick()
	{
		soundEffects.audioClipSound(0,0f);
		// The reset on the next line still runs within this call after the load request, so the
		// shared StaticVariables are reset before the next scene uses them.
		Application.LoadLevel("LevelSelection");
		StaticVariables.resetAllVariables();
		
	}

	public void NextButtonClick(RectTransform image)
	{
		soundEffects.audioClipSound(0,0f);
		// SurgeryNumber picks one of four treatment scenes; any value other than 1 to 4 plays the
		// click and loads nothing.
		if(StaticVariables.SurgeryNumber == 1)
		{
			Application.LoadLevel("NoseTreatmentScene");
		}
		else if(StaticVariables.SurgeryNumber == 2)
		{
			Application.LoadLevel("LipsScene");
		}
		else if(StaticVariables.SurgeryNumber == 3)
		{
			Application.LoadLevel("EyeTreatmentScene");
		}
		else if(StaticVariables.SurgeryNumber == 4)
		{
			Application.LoadLevel("CheekTreatmentScene");
		}
		
		
	}
	
	public void FinalScreenButton(RectTransform image)
	{
		soundEffects.audioClipSound(0,0f);
		// GamePlayComplete is set before the final screen loads, so that scene can read it.
		StaticVariables.GamePlayComplete = true;
		Application.LoadLevel("FinalScreen");
	}
	
	public void GelCreamPointerDown (RectTransform image)
	{
		// Runs once each time GelSpreadVariable is set, since the flag is cleared on entry. Cream
		// fades out over 1 s, the pressed image is hidden, and the spread layer is made
		// transparent before it is enabled, so CreamSpreadAnim can fade it in from zero.
		if(StaticVariables.GelSpreadVariable)
		{
			print("Gel Spread");
			GameObject.Find("PointHandHint2").GetComponent<UnityEngine.UI.Image>().enabled = false;
			StaticVariables.GelSpreadVariable = false;
			GameObject.Find("Cream").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,1,true);
		   	image.GetComponent<UnityEngine.UI.Image>().enabled = false;
		   	GameObject.Find("CreamSpread").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,0,true);
		    GameObject.Find("CreamSpread").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			StartCoroutine("CreamSpreadAnim");
		}
	}
	
	/// <summary>
	/// Timeline: at 0.1 s the spread fades in over 1 s; at 1.1 s the watch appears, its hand turns
	/// through -360 degrees over 1.5 s with the timer sound, and the spread fades out over the same
	/// 1.5 s; at 2.6 s the sound stops, the watch hides, the arrow returns and EyeBrowTray is
	/// unlocked.
	/// </summary>
	IEnumerator CreamSpreadAnim()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("CreamSpread").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1,1,true);
		yield return new WaitForSeconds(1f);
		GameObject.Find("Watch").GetComponent<UnityEngine.UI.Image>().enabled = true;
		GameObject.Find("Watch").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
		// A new TweenRotation is added to the watch hand on each run; this coroutine does not
		// remove it.
		GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
		GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0,0,0);
		GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0,0,-360);
		GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration = 1.5f;
		GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();
		GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
		GameObject.Find("CreamSpread").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,1.5f,true);
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("TimerSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Watch").GetComponent<UnityEngine.UI.Image>().enabled = false;
		GameObject.Find("Watch").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
		GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = true;
		GameObject.Find("EyeBrowTray").tag = "Untagged";
	}
	
	/// <summary>
	/// Cheek version of the gel press, gated by GelSpreadVariableCheek, which is cleared on entry.
	/// GelCream fades out, and the injuryGel child is made transparent before it is enabled.
	/// </summary>
	public void GelCreamCheekPointerDown (RectTransform image)
	{
		print("GelCheek");
		if(StaticVariables.GelSpreadVariableCheek)
		{
			GameObject.Find("PointHandHint2").GetComponent<UnityEngine.UI.Image>().enabled = false;
			StaticVariables.GelSpreadVariableCheek = false;
			GameObject.Find("GelCream").GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,1,true);
			image.GetComponent<UnityEngine.UI.Image>().enabled = false;
			GameObject.Find("injuryGel").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0,0,true);
			GameObject.Find("injuryGel").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
			StartCoroutine("CreamSpreadCheekAnim");
		}
	}
	
	/// <summary>
	/// Same timing as CreamSpreadAnim, except the gel stays visible. At 2.6 s the watch hand's
	/// TweenRotation is destroyed, the Injury sprite is replaced by one loaded from Resources,
	/// Tools1 is hidden and the Canvas child at index 16 is activated.
	/// </summary>
	IEnumerator CreamSpreadCheekAnim()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("injuryGel").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1,1,true);
		yield return new WaitForSeconds(1f);
		GameObject.Find("Watch").GetComponent<UnityEngine.UI.Image>().enabled = true;
		GameObject.Find("Watch").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;
		GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.AddComponent<TweenRotation>();
		GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().from = new Vector3(0,0,0);
		GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().to = new Vector3(0,0,-360);
		GameObject.Find("Watch").transform.GetChild(0).transform.gameObject.GetComponent<TweenRotation>().duration = 1.5f;
		GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>().PlayForward();
		GameObject.Find("TimerSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("TimerSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Watch").GetComponent<UnityEngine.UI.Image>().enabled = false;
		GameObject.Find("Watch").transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
		// Destroying the rotation tween leaves the watch hand with none, so the next run's
		// AddComponent and GetComponent refer to the same new tween.
		Destroy(GameObject.Find("Watch").transform.GetChild(0).GetComponent<TweenRotation>());
		GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = true;
		GameObject.Find("Injury").GetComponent<UnityEngine.UI.Image>().sprite = (Resources.Load("Cheeks/injury-1",typeof(Sprite))as Sprite);
		// Tools1 is found while it is still active; once deactivated, GameObject.Find would no
		// longer return it.
		GameObject.Find("Tools1").SetActive(false);
		// transform.GetChild also reaches inactive children, which is how this child is activated
		// even though GameObject.Find would not return it.
		GameObject.Find("Canvas").transform.GetChild(16).gameObject.SetActive(true);
		GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled = true;
		GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = true;
	}
	
	
}
