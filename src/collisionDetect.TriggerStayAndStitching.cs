/*
 * Reacts to this object's trigger overlaps and runs the stitching animations. Lips resting on the
 * chip or wax tray leave a new circle sprite every physics step, and the spray image fades step by
 * step while the spray tray overlaps it, then finishes by hiding hints, sending the tray off and
 * starting ToolMoveBack. The two stitching coroutines share StaticVariables.StitchCount and
 * StitchDone: each adds one stitch, then either parks the tool and points the arrow at the bandage
 * tray, or re-arms the tool for the next stitch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class collisionDetect : MonoBehaviour {

	/// <summary>
	/// Sprite given to every bite and circle object made in OnTriggerStay2D.
	/// </summary>
	public Sprite circle;

	/// <summary>
	/// Unity calls this on each physics step while the overlap lasts, so every branch below repeats
	/// until the objects separate or this collider is gone.
	/// </summary>
	void OnTriggerStay2D(Collider2D collisionObject){
		// Check collision between lips and chip tray
		if (collisionObject.name == "ChipStickTray" && this.gameObject.name == "lips")
		{
			// A new object is made on every step of contact, so held contact stacks many bites
			// under Bites.
			GameObject go = new GameObject("BiteNew");
			go.transform.parent = GameObject.Find("Bites").transform;
			go.transform.position = GameObject.Find("ChipImage").transform.position;
			go.AddComponent<SpriteMaskingPart>();
			SpriteRenderer circleSprite = go.AddComponent<SpriteRenderer>();
			circleSprite.sprite = circle;
			circleSprite.sortingOrder = 1;
			// Runs last, once the object has its parent, position, masking part and renderer.
			SpriteMask.updateFor(go.transform);
		}
		// Check collision between spray tray and spray image
		if (collisionObject.name == "SprayTray" && this.gameObject.name == "SprayImage") 
		{
			// A disabled image has its alpha set to zero at once, with no fade time.
			if(!GameObject.Find ("SprayImage").GetComponent<Image>().enabled)
			{
				GameObject.Find ("SprayImage").GetComponent<Image>().CrossFadeAlpha(0, 0, true);
			}
			// The alpha drops by 0.01 per step; starting at 0.5, about 50 steps fade it out, and
			// the next step that takes it below zero runs the finish branch.
			StaticVariables.SprayAlpha -= 0.01f;
		
			if(StaticVariables.SprayAlpha >= 0)
			{
				GameObject.Find ("SprayImage").GetComponent<Image>().CrossFadeAlpha(StaticVariables.SprayAlpha, 0f, true);
			}
			else
			{
				// With the collider gone, later steps no longer report this overlap.
				Destroy (this.gameObject.GetComponent<BoxCollider2D>());
				collisionObject.tag = "NotMove";
				GameObject.Find ("SpraySound").GetComponent<AudioSource>().Stop();

				GameObject.Find ("StarParticles").GetComponent<RectTransform>().anchoredPosition = this.gameObject.transform.localPosition;
				GameObject.Find ("StarParticles").GetComponent<ParticleSystem>().Play ();
				GameObject.Find ("CircleHint").GetComponent<Image>().enabled = false;
				GameObject.Find ("ArrowHint").GetComponent<Image>().enabled = false;

				// The arrow's tween gets new end points but stays disabled until a later step
				// turns it on.
				GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().from = new Vector3 (0, -216f, 0);
				GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().to = new Vector3 (0, -236, 0);
				GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().enabled = false;

				collisionObject.transform.GetChild (0).gameObject.SetActive (false);
				// Centre anchors are set before the tween so its from and to positions are
				// relative to the parent's centre.
				collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2 (0.5f, 0.5f);
				collisionObject.GetComponent<RectTransform> ().anchorMax = new Vector2 (0.5f, 0.5f);
				collisionObject.gameObject.AddComponent<TweenPosition> ();
				collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
				collisionObject.GetComponent<TweenPosition>().to = new Vector2(-245, -413f);
				collisionObject.GetComponent<TweenPosition>().duration = 0.5f;
				collisionObject.GetComponent<TweenPosition>().enabled = true;
				GameObject.Find ("ChipStickTray").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find ("ChipStickTray1").GetComponent<Image>().enabled = false;
				GameObject.Find ("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(- 30, -70);
				GameObject.Find ("CircleHint").GetComponent<Image>().enabled = false;
				// Started by name, so this class must have a coroutine method named ToolMoveBack
				// that takes one argument.
				StartCoroutine ("ToolMoveBack", collisionObject.gameObject);
			}
		}
		if (collisionObject.name == "WaxMachineTray" && this.gameObject.name == "lips")
		{
			GameObject circleObj = new GameObject("Circle");
			circleObj.transform.parent = GameObject.Find("BitesCircle").transform;
			circleObj.transform.position = GameObject.Find("WaxImage").transform.position; 
			circleObj.AddComponent<SpriteMaskingPart>();
			SpriteRenderer circleSprite = circleObj.AddComponent<SpriteRenderer>();
			circleSprite.sprite = circle;
			circleSprite.sortingOrder = 1;
			SpriteMask.updateFor(circleObj.transform);
		}
	}

	/// <summary>
	/// Waits for the tool's tween, then shows the nose stitch image for the new count.
	/// </summary>
	IEnumerator StichingAnimationHandler(GameObject gObject)
	{
		yield return new WaitForSeconds(1.0f);
		gObject.gameObject.GetComponent<TweenPosition>().enabled = false;
		// The sprite uses the count before it is incremented: with StitchCount 0 it loads stich-1
		// and the count becomes 1.
		GameObject.Find ("Cut2").GetComponent<Image>().sprite = Resources.Load<Sprite> ("Nose/G-3/stich-" + (StaticVariables.StitchCount + 1));
		StaticVariables.StitchCount++;

		// StitchDone is read only after the increment.
		if (StaticVariables.StitchDone) 
		{
			yield return new WaitForSeconds (0.3f);
			gObject.GetComponent<TweenPosition> ().from = gObject.transform.localPosition;
			gObject.GetComponent<TweenPosition> ().to = new Vector3 (-119, -440, 0);
			gObject.GetComponent<TweenPosition> ().duration = 0.5f;
			gObject.GetComponent<TweenPosition> ().style = UITweener.Style.Once;
			gObject.GetComponent<TweenPosition> ().enabled = true;

			// This wait matches the 0.5 s tween, so the bottom-centre re-anchoring happens once
			// the tool has arrived.
			yield return new WaitForSeconds (0.5f);
			gObject.GetComponent<RectTransform> ().anchorMin = new Vector2 (0.5f, 0.0f);
			gObject.GetComponent<RectTransform> ().anchorMax = new Vector2 (0.5f, 0.0f);
			gObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-119, -389f);
			GameObject.Find ("ArrowHint").GetComponent<Image>().enabled = true;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().from = new Vector3 (182, -335, 0);
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().to = new Vector3 (182, -355, 0);
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().enabled = true;
			// The bandage tray's tag is cleared in this branch only.
			GameObject.Find ("BandageTray").tag = "Untagged";
		} 
		else 
		{
			GameObject.Find ("CircleHint").GetComponent<Image>().enabled = true;
			gObject.transform.gameObject.tag = "Untagged";
			// The used swing goes, so the next stitch's AddComponent gives the tween it sets.
			Destroy (gObject.GetComponent<TweenPosition> ());
		}
	}

	/// <summary>
	/// The cheek version of the handler, which enables numbered stitch images instead of changing a
	/// sprite.
	/// </summary>
	IEnumerator StichingAnimationCheek(GameObject gObject)
	{
		yield return new WaitForSeconds(1.0f);
		gObject.gameObject.GetComponent<TweenPosition>().enabled = false;
		// The count is incremented first: from 0 it becomes 1 and Stitch1 is shown.
		StaticVariables.StitchCount++;
		GameObject.Find ("Stitch" + StaticVariables.StitchCount).GetComponent<Image>().enabled = true;



		if (StaticVariables.StitchDone) 
		{
			yield return new WaitForSeconds (0.3f);
			gObject.GetComponent<TweenPosition> ().from = gObject.transform.localPosition;
			gObject.GetComponent<TweenPosition> ().to = new Vector3 (-192, -439, 0);
			gObject.GetComponent<TweenPosition> ().duration = 0.5f;
			gObject.GetComponent<TweenPosition> ().style = UITweener.Style.Once;
			gObject.GetComponent<TweenPosition> ().enabled = true;

			yield return new WaitForSeconds (0.5f);
			gObject.GetComponent<RectTransform> ().anchorMin = new Vector2 (0.5f, 0.0f);
			gObject.GetComponent<RectTransform> ().anchorMax = new Vector2 (0.5f, 0.0f);
			gObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-192, -389f);
			// Stitch1's collider is turned on only after the last stitch.
			GameObject.Find ("Stitch1").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("ArrowHint").GetComponent<Image>().enabled = true;
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().from = new Vector3 (40, -380, 0);
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().to = new Vector3 (40, -400, 0);
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find ("BandageTrayCheek").tag = "Untagged";
		} 
		else 
		{
			GameObject.Find ("CircleHint").GetComponent<Image>().enabled = true;
			gObject.transform.gameObject.tag = "Untagged";
			// Removes the tween here too, so the next stitch adds a fresh one.
			Destroy (gObject.GetComponent<TweenPosition> ());
		}
	}
}
