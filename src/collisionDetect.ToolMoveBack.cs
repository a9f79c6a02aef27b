/*
 * Returns a dragged tool tray to its resting slot after a 0.55 second pause, then runs the
 * follow-up for that tray, chosen by comparing the object's name against fixed tray names. Most
 * branches anchor the tray to its parent's bottom centre, show the tray's own image again and hide
 * its child images. They then reveal hints, buttons or colliders, or clear another tray's tag. The
 * method is a coroutine, so it runs only when passed to StartCoroutine, and several branches pause
 * again before finishing. GameObject.Find sees only active objects, so every named object must be
 * active when its branch runs.
 */
using UnityEngine;
using System.Collections;

public partial class collisionDetect : MonoBehaviour {
 
	/// <summary>
	/// A name that matches none of the branches below only waits and logs. A null argument throws.
	/// If the object is destroyed during the wait, reading its name throws.
	/// </summary>
	IEnumerator ToolMoveBack(GameObject gobject)
	{
		// Every branch starts only after this 0.55 second delay. For example, the CottonTrayEyes
		// branch finishes its timer 0.55 + 1.5 = 2.05 seconds after the call.
		yield return new WaitForSeconds (0.55f);
		// print logs through Debug.Log, and the name is appended with no separator, giving for
		// example "Move BackCottonTray".
		print ("Move Back" + gobject.name);
		if (gobject.name == "CottonTray") {
			// Setting anchorMin and anchorMax to the same point (0.5, 0) pins the tray to its
			// parent's bottom centre, so the anchoredPosition below is an offset from there. For
			// example, (-80, -421) puts the pivot 80 units left of centre and 421 units below the
			// bottom edge.
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-80f,-421f);
			// GetChild(0) needs the tray to have at least one child, otherwise it throws. The
			// child's image is hidden and the tray's own image is shown in its place.
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			// If KnifeTray is missing or inactive, Find returns null and setting the tag throws,
			// after the tray has already been moved.
			GameObject.Find ("KnifeTray").tag = "Untagged";
		} else if(gobject.name == "LazerTray"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			// This branch hides two child images, so LazerTray needs at least two children.
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-209f,-397f);
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("DropperTray").tag = "Untagged";
			// The arrow's tween endpoints are moved to x 19, so it travels between y -375 and
			// -395, a 20 unit span. Only its image is switched on here; the tween's enabled state
			// is left as it was.
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().from = new Vector3 (19f, -375f, 0f);
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().to = new Vector3 (19f, -395f, 0f);
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("AppliedHint").GetComponent<UnityEngine.UI.Image> ().enabled =false;
		}else if(gobject.name =="BandageTray"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(198f,-386f);
			// BandageTray is only re-anchored, and its images are left untouched before
			// FinalScreenButton is shown.
			GameObject.Find ("FinalScreenButton").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}else if(gobject.name == "SprayTray"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-245f,-363f);
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			// Here both the arrow's image and its TweenPosition are enabled, while its endpoints
			// keep whatever values they last had.
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled =true;
			GameObject.Find ("ChipStickTray").tag = "Untagged";
		}else if(gobject.name == "ChipStickTray"){
			// This branch moves nothing. It deactivates the tray found by name and the Mask, after
			// which Find can no longer locate either, so running this branch a second time in the
			// same scene throws at this line.
			GameObject.Find("ChipStickTray").SetActive(false);
			GameObject.Find("Mask").SetActive(false);
			GameObject.Find ("lips2").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("ChipStickTray1").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled =true;
			GameObject.Find ("TissueBoxTray").tag = "Untagged";
			// The loop runs i from 1 to 14, enabling colliders on LipsColl1 through LipsColl14;
			// each of them must exist and be active.
			for (int i = 1; i < 15; i++) {
				GameObject.Find ("LipsColl" + i).GetComponent<BoxCollider2D>().enabled = true;
			}
		}else if(gobject.name == "TissueBoxTray"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(240f,-362f);
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			// Tools1 is deactivated before ToolLayer2's first child is switched on. That child is
			// reached through the transform because Find cannot locate inactive objects.
			GameObject.Find("Tools1").SetActive(false);
			GameObject.Find ("ToolLayer2").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled =true;
		}else if(gobject.name == "WaxMachineTray"){
			// Like the ChipStickTray branch, this deactivates the tray and its mask, so neither
			// can be found again afterwards.
			GameObject.Find("WaxMachineTray").SetActive(false);
			GameObject.Find("Mask2").SetActive(false);
			GameObject.Find ("Wax").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("Wax").GetComponent<BoxCollider2D> ().enabled =true;
			GameObject.Find ("WaxMachineTray1").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("TissueBoxTray2").tag = "Untagged";
			// These are the same fourteen LipsColl objects whose colliders the ChipStickTray
			// branch enabled. Destroy is deferred to the end of the frame, so they still exist
			// until then.
			for (int i = 1; i < 15; i++) {	
				Destroy (GameObject.Find ("LipsColl" + i));
			}
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled =true;
		}else if(gobject.name == "TissueBoxTray2"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(240f,-372f);
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("FinalScreenButton").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}else if(gobject.name == "CottonTrayEyes"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-29f,-419f);
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("Watch").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("Watch").transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().enabled = true;
			// A fresh TweenRotation is added to the watch hand and destroyed after the wait below,
			// so the GetComponent calls here configure this one rather than one left over from the
			// CottonTrayCheek branch. The hand turns from 0 to -360 degrees about z, one full
			// clockwise turn, over 1.5 seconds.
			GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.AddComponent<TweenRotation> ();
			GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.GetComponent<TweenRotation> ().from = new Vector3 (0f, 0f, 0f);
			GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, -360f);
			GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.GetComponent<TweenRotation> ().duration = 1.5f;
			GameObject.Find ("Watch").transform.GetChild (0).GetComponent<TweenRotation> ().PlayForward();
			GameObject.Find ("TimerSound").GetComponent<AudioSource> ().Play ();
			// CrossFadeAlpha fades the image's rendered alpha to 0 over the same 1.5 seconds, and
			// the true argument makes the fade ignore Time.timeScale.
			GameObject.Find ("CottonInjury").GetComponent<UnityEngine.UI.Image> ().CrossFadeAlpha (0, 1.5f, true);
			// The coroutine resumes once the 1.5 second hand turn and fade have run their length,
			// then stops the timer sound and hides the watch.
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("TimerSound").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Watch").GetComponent<UnityEngine.UI.Image> ().enabled =false;
			GameObject.Find ("Watch").transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().enabled = false;
			// Removing the tween keeps the hand at one TweenRotation, since the other watch branch
			// adds a new one each time it runs.
			Destroy (GameObject.Find ("Watch").transform.GetChild (0).GetComponent<TweenRotation> ());

			// Enabling this collider is the only change that makes LazerEyesInjury respond to
			// collisions from this point on.
			GameObject.Find ("LazerEyesInjury").GetComponent<BoxCollider2D> ().enabled = true;
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled =true;
			GameObject.Find ("LazerTrayEyes").tag = "Untagged";
		}else if(gobject.name == "LazerTrayEyes"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			// This tray has two child images to hide, the same layout as LazerTray.
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(196f,-397f);
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.transform.GetChild(1).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			// Instead of revealing a hint, this branch sets a shared static flag, which stays true
			// until other code resets it.
			StaticVariables.DragForward = true;
		}else if(gobject.name == "GelTray"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-386f);
			// The hidden image belongs to the grandchild (first child of the first child), so
			// GelTray needs that two-level hierarchy or GetChild throws.
			gobject.transform.GetChild(0).transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			// This flag is set before the hand hint and its tween are switched on.
			StaticVariables.GelSpreadVariable = true;
			GameObject.Find("PointHandHint2").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("PointHandHint2").GetComponent<TweenPosition> ().enabled = true;
		}else if(gobject.name == "BpTray"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-206f,-379f);
			gobject.transform.GetChild(0).transform.GetComponent<UnityEngine.UI.Image>().enabled = false;
			// The BP reading text is hidden together with the tray's child image.
			GameObject.Find ("BPText").GetComponent<UnityEngine.UI.Text>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			// SthethTray's tag is cleared 0.5 seconds after the arrow appears, 0.55 + 0.5 = 1.05
			// seconds after the call.
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("SthethTray").tag = "Untagged";
		}else if(gobject.name == "SthethTray"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(5,-379f);
			gobject.transform.GetChild(0).transform.GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			// The same 0.5 second delay applies before ThermometerTray's tag is cleared.
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("ThermometerTray").tag = "Untagged";
		}else if(gobject.name == "ThermometerTray"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(210f,-379f);
			gobject.transform.GetChild(0).transform.GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			// The thermometer branch ends by showing NextButton rather than the arrow hint.
			GameObject.Find("NextButton").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}else if(gobject.name == "TissueBoxTrayEyes"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			// Unlike the other trays, this one sits above its anchor: 145 units left of centre and
			// 140 units up from the parent's bottom edge.
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-145f,140f);
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			// This branch drives ArrowHint1, a separate hint object from the ArrowHint used
			// elsewhere.
			GameObject.Find ("ArrowHint1").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("ArrowHint1").GetComponent<TweenPosition> ().enabled =true;
			GameObject.Find ("InjectionTrayEyes").tag = "Untagged";
		}else if(gobject.name == "CottonTrayCheek"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-200f,-421f);
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("Watch").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("Watch").transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().enabled = true;
			GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.AddComponent<TweenRotation> ();
			GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.GetComponent<TweenRotation> ().from = new Vector3 (0f, 0f, 0f);
			GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.GetComponent<TweenRotation> ().to = new Vector3 (0, 0, -360f);
			GameObject.Find ("Watch").transform.GetChild (0).transform.gameObject.GetComponent<TweenRotation> ().duration = 1.5f;
			// This is the same watch sequence as in CottonTrayEyes, with the same 1.5 second turn,
			// sound and wait.
			GameObject.Find ("Watch").transform.GetChild (0).GetComponent<TweenRotation> ().PlayForward();
			GameObject.Find ("TimerSound").GetComponent<AudioSource> ().Play ();
			// The injury image is hidden at once, while the medicine image fades out over the
			// timer's length.
			GameObject.Find ("CottonCheekInj").GetComponent<UnityEngine.UI.Image> ().enabled = false;
			GameObject.Find ("CottonMedicine").GetComponent<UnityEngine.UI.Image> ().CrossFadeAlpha (0, 1.5f, true);
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("TimerSound").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Watch").GetComponent<UnityEngine.UI.Image> ().enabled =false;
			GameObject.Find ("Watch").transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().enabled = false;
			// The tween is destroyed here too, so the CottonTrayEyes branch can add its own.
			Destroy (GameObject.Find ("Watch").transform.GetChild (0).GetComponent<TweenRotation> ());
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			// The arrow is placed at its new start point before the endpoints are set, so it
			// begins on its new path between y -368 and -388 at x 0. Its tween's enabled state is
			// not changed here.
			GameObject.Find ("ArrowHint").transform.localPosition = new Vector3(0f,-368f,0f);
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().from = new Vector3(0f,-368f,0f);
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().to = new Vector3(0f,-388f,0f);
			GameObject.Find ("InjectionTrayCheek").tag = "Untagged";
		}else if(gobject.name == "GelTrayCheek"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(220f,-421f);
			// As with GelTray, the hidden image is a grandchild.
			gobject.transform.GetChild(0).transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			// This is a separate flag from the one set by GelTray, so the two gel steps are
			// tracked independently.
			StaticVariables.GelSpreadVariableCheek = true;
			GameObject.Find("PointHandHint2").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("PointHandHint2").GetComponent<TweenPosition> ().enabled = true;
		}else if(gobject.name == "BandageTrayCheek"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(29f,-406f);
			// In this branch the arrow's image is switched off, while its tween is set enabled.
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =false;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled =true;
			// TapeToRemove is shown with its TweenScale enabled for 4 seconds, the longest wait
			// here. After that only its image is hidden, and the tween stays enabled.
			GameObject.Find("TapeToRemove").GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find("TapeToRemove").GetComponent<TweenScale>().enabled = true;
			yield return new WaitForSeconds (4f);
			GameObject.Find("TapeToRemove").GetComponent<UnityEngine.UI.Image>().enabled = false;
		}else if(gobject.name == "BleechTrayCheek"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-185f,-360f);
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled =true;
			// SprayTrayCheek's tag is cleared immediately, with no delay like the BpTray and
			// SthethTray branches.
			GameObject.Find ("SprayTrayCheek").tag = "Untagged";
		}else if(gobject.name == "SprayTrayCheek"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(15f,-354f);
			// This branch changes no image on the tray itself. It enables the WaterDrops collider
			// and clears TissueBoxTrayCheek's tag.
			GameObject.Find ("WaterDrops").GetComponent<BoxCollider2D> ().enabled =true;
			GameObject.Find ("ArrowHint").GetComponent<UnityEngine.UI.Image> ().enabled =true;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled =true;
			GameObject.Find ("TissueBoxTrayCheek").tag = "Untagged";
		}else if(gobject.name == "TissueBoxTrayCheek"){
			gobject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f,0f);
			gobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(231f,-350f);
			gobject.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
			gobject.GetComponent<UnityEngine.UI.Image>().enabled = true;
			// This is one of the three branches that reveal FinalScreenButton; the other two are
			// BandageTray and TissueBoxTray2.
			GameObject.Find ("FinalScreenButton").GetComponent<UnityEngine.UI.Image>().enabled = true;
		}
	}
}
