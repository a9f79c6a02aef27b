/*
 * Coroutines and repeating callbacks that play the scripted UI animations after a tool is applied,
 * then send the tool off to a tray spot. Most tool coroutines follow one pattern. They wait,
 * destroy the tool's current TweenPosition, wait again, and add a fresh 0.5 s TweenPosition from
 * the tool's current local position to a fixed point. They then start ToolMoveBack by name.
 * Objects are looked up with GameObject.Find on every step, so each named object must be active
 * when its step runs. The two scissor coroutines share StaticVariables.ScissorCutCount, and its
 * reaching 4 switches on the next step's hints.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class collisionDetect : MonoBehaviour {

	/// <summary>
	/// Held as a direct reference because GameObject.Find returns only active objects, so an
	/// inactive object like this could not be found by name to be switched on.
	/// </summary>
	public GameObject Tool1Show;

	/// <summary>
	/// Frame toggles for SthehAnimRepeat and HeartAnim. They are not reset when the invocations are
	/// cancelled, so a later run continues from whichever frame was shown last.
	/// </summary>
	bool sthethOnFirstFrame=false;
	bool heartOnFirstFrame=false;
	/// <summary>
	/// Count shown in BPText; it starts at 0 and bpTextAnimation adds 2 per call.
	/// </summary>
	int BpValue=0;
	/// <summary>
	/// Waits 1.1 s for the tool's current tween, then sends the bandage tray to (198, -436).
	/// </summary>
	private IEnumerator BandageTrayAnim(GameObject gobject) {

		yield return new WaitForSeconds (1.1f);
		// Destroy takes effect at the end of the frame. The 0.2 s gap lets the removal finish, so
		// GetComponent after AddComponent returns the new tween rather than the one being
		// destroyed.
		Destroy (gobject.GetComponent<TweenPosition>());
		yield return new WaitForSeconds (0.2f);
		gobject.AddComponent<TweenPosition>();
		// Starting from the current local position makes the return tween begin where the tool was
		// left, with no jump.
		gobject.GetComponent<TweenPosition> ().from = gobject.transform.localPosition;
		gobject.GetComponent<TweenPosition> ().to = new Vector2 (198f, -436f);
		gobject.GetComponent<TweenPosition> ().duration = 0.5f;
		gobject.GetComponent<TweenPosition> ().enabled = true;
		// Started by string name, so ToolMoveBack must be a coroutine method on this class; a
		// name-started coroutine can also be stopped by that name.
		StartCoroutine ("ToolMoveBack", gobject.gameObject);
	}
	/// <summary>
	/// Same pattern as BandageTrayAnim with a 1.5 s wait and a target of (29, -456).
	/// </summary>
	private IEnumerator BandageCheekDone(GameObject gobject) {
		yield return new WaitForSeconds (1.5f);
		Destroy (gobject.GetComponent<TweenPosition>());
		yield return new WaitForSeconds (0.2f);
		gobject.gameObject.AddComponent<TweenPosition>();
		gobject.GetComponent<TweenPosition> ().from = gobject.transform.localPosition;
		gobject.GetComponent<TweenPosition> ().to =new Vector2(29f,-456f);
		gobject.GetComponent<TweenPosition> ().duration = 0.5f;
		gobject.GetComponent<TweenPosition> ().enabled = true;
		StartCoroutine ("ToolMoveBack", gobject.gameObject);
	}
	/// <summary>
	/// After 1.5 s, hides FirstScreen, shows the bouncing arrow hint and activates Tool1Show.
	/// </summary>
	private IEnumerator InnerTreatStart(GameObject gobject) {
		yield return new WaitForSeconds (1.5f);
		// FirstScreen must be active here for Find to see it, and after this line it can no longer
		// be found by name.
		GameObject.Find ("FirstScreen").SetActive (false);
		GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = true;
		GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled = true;
		Tool1Show.SetActive(true);
	}
	/// <summary>
	/// Waits 3 s, plays a star burst at TissueClean, then returns the tool to (-207, -421).
	/// </summary>
	private IEnumerator TissueEyesDone(GameObject gobject) {
		yield return new WaitForSeconds (3f);
		Destroy (gobject.GetComponent<TweenPosition>());
		yield return new WaitForSeconds (0.1f);

		// Copies TissueClean's local position into the particle object's anchored position so the
		// burst appears over the cleaned spot.
		GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = GameObject.Find ("TissueClean").transform.localPosition;
		GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();

		gobject.gameObject.AddComponent<TweenPosition>();
		gobject.GetComponent<TweenPosition> ().from = gobject.transform.localPosition;
		gobject.GetComponent<TweenPosition> ().to =new Vector2(-207f,-421f);
		gobject.GetComponent<TweenPosition> ().duration = 0.5f;
		gobject.GetComponent<TweenPosition> ().enabled = true;
		StartCoroutine ("ToolMoveBack", gobject.gameObject);
	}
	/// <summary>
	/// Waits 4 s, pulses the thermometer bar's y scale twice, then sends ThermometerTray to (210,
	/// -429) and reverses thermometerBack's tween.
	/// </summary>
	private IEnumerator scaleTemperatureBar() {
		
		yield return new WaitForSeconds (4f);
		// Reuses the TweenScale already on thermometerBar instead of adding one, so that object
		// must have it; only y changes while x stays 1.
		GameObject.Find ("thermometerBar").GetComponent<TweenScale> ().from = new Vector2 (1f,0.7f);
		GameObject.Find ("thermometerBar").GetComponent<TweenScale> ().to = new Vector2 (1f,0.65f);
		GameObject.Find ("thermometerBar").GetComponent<TweenScale> ().duration = 0.2f;
		GameObject.Find ("thermometerBar").GetComponent<TweenScale> ().delay = 0f;
		GameObject.Find ("thermometerBar").GetComponent<TweenScale> ().enabled = true;
		yield return new WaitForSeconds (0.3f);


		// The 0.3 s wait before this is longer than the 0.2 s duration, so the first pulse has
		// finished when the component is re-aimed.
		GameObject.Find ("thermometerBar").GetComponent<TweenScale> ().from = new Vector2 (1f,0.6f);
		GameObject.Find ("thermometerBar").GetComponent<TweenScale> ().to = new Vector2 (1f,0.7f);
		GameObject.Find ("thermometerBar").GetComponent<TweenScale> ().duration = 0.2f;
		GameObject.Find ("thermometerBar").GetComponent<TweenScale> ().enabled = true;




		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("ThermometerTray").gameObject.AddComponent<TweenPosition>();
		GameObject.Find ("ThermometerTray").GetComponent<TweenPosition>().from =GameObject.Find ("ThermometerTray").transform.localPosition;
		GameObject.Find ("ThermometerTray").GetComponent<TweenPosition> ().to =new Vector2(210f,-429f);
		GameObject.Find ("ThermometerTray").GetComponent<TweenPosition> ().duration = 0.5f;
		GameObject.Find ("ThermometerTray").GetComponent<TweenPosition> ().enabled = true;
		// PlayReverse runs thermometerBack's existing tween backwards toward its from value.
		GameObject.Find ("thermometerBack").GetComponent<TweenPosition> ().PlayReverse ();
		StartCoroutine ("ToolMoveBack", GameObject.Find ("ThermometerTray"));
	}
	/// <summary>
	/// Timeline example: after 0.5 s the invocations are scheduled with a further 0.5 s delay, so
	/// the first calls land at t = 1.0. They are cancelled at t = 3.5, giving about 25 stethoscope
	/// swaps and about 5 heart swaps.
	/// </summary>
	private IEnumerator SthethAnimation(GameObject gobject) {
		yield return new WaitForSeconds (0.5f);
		InvokeRepeating ("SthehAnimRepeat", 0.5f, 0.1f);
		InvokeRepeating ("HeartAnim", 0.5f, 0.5f);
		// Removes the machine's old tween so it cannot clash with the one added after the 3.5 s of
		// animation.
		Destroy (GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition>(),0f);
		yield return new WaitForSeconds (3f);
		CancelInvoke ("SthehAnimRepeat");
		CancelInvoke ("HeartAnim");
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("SthethoscopeMachine").AddComponent<TweenPosition>();
		// Unlike the tool tweens, the machine slides between fixed points, (0, -279) to (600,
		// -279), regardless of where it stands.
		GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition> ().from = new Vector2 (0f, -279f);
		GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition> ().to = new Vector2 (600f, -279f);
		GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition> ().duration = 0.5f;
		GameObject.Find  ("SthethoscopeMachine").GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("SthethTray").gameObject.AddComponent<TweenPosition>();
		GameObject.Find ("SthethTray").GetComponent<TweenPosition>().from =GameObject.Find ("SthethTray").transform.localPosition;
		GameObject.Find ("SthethTray").GetComponent<TweenPosition> ().to =new Vector2(-27f,-429f);
		GameObject.Find ("SthethTray").GetComponent<TweenPosition> ().duration = 0.5f;
		GameObject.Find ("SthethTray").GetComponent<TweenPosition> ().enabled = true;
		StartCoroutine ("ToolMoveBack", GameObject.Find ("SthethTray"));
	}
	/// <summary>
	/// Invoked every 0.1 s through InvokeRepeating. It swaps child 1's sprite between two frames,
	/// with sthethOnFirstFrame tracking which frame is showing. It depends on the child order under
	/// SthethoscopeMachine.
	/// </summary>
	private void SthehAnimRepeat()
	{
		if (sthethOnFirstFrame == false) {
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (1).GetComponent<Image> ().sprite = Resources.Load ("Common/stathescope-3", typeof(Sprite))as Sprite;
			sthethOnFirstFrame = true;
		} else {
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (1).GetComponent<Image> ().sprite = Resources.Load ("Common/stathescope-4", typeof(Sprite))as Sprite;
			sthethOnFirstFrame = false;
		}
	}
	/// <summary>
	/// Every 0.5 s, swaps child 2's sprite between two frames. It relies on the child order under
	/// SthethoscopeMachine, and "as Sprite" yields null if the resource is missing or not a Sprite.
	/// </summary>
	private void HeartAnim()
	{
		if (heartOnFirstFrame == false) {
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (2).GetComponent<Image> ().sprite = Resources.Load ("Common/stathescope-6", typeof(Sprite))as Sprite;
			heartOnFirstFrame = true;
		} else {
			GameObject.Find ("SthethoscopeMachine").transform.GetChild (2).GetComponent<Image> ().sprite = Resources.Load ("Common/stathescope-7", typeof(Sprite))as Sprite;
			heartOnFirstFrame = false;
		}
	}
	/// <summary>
	/// Each call adds 2 and shows the value. CancelInvoke inside implies it runs as a repeating
	/// invocation registered under this name.
	/// </summary>
	public void bpTextAnimation()
	{
		BpValue = BpValue + 2;
		GameObject.Find ("BPText").GetComponent<Text> ().text="" + BpValue;
		// Only exact equality ends the count. Example: from 0, the calls give 2, 4, … and the 60th
		// call reaches 120, stops the repeats and sends BpTray to (-227, -429).
		if(BpValue==120)
		{
			BpValue = 120;
			CancelInvoke ("bpTextAnimation");
			GameObject.Find ("BPText").GetComponent<Text> ().text="" + BpValue;
			GameObject.Find ("BpTray").gameObject.AddComponent<TweenPosition>();
			GameObject.Find ("BpTray").GetComponent<TweenPosition>().from =GameObject.Find ("BpTray").transform.localPosition;
			GameObject.Find ("BpTray").GetComponent<TweenPosition> ().to =new Vector2(-227f,-429f);
			GameObject.Find ("BpTray").GetComponent<TweenPosition> ().duration = 0.5f;
			GameObject.Find ("BpTray").GetComponent<TweenPosition> ().enabled = true;
			StartCoroutine ("ToolMoveBack", GameObject.Find ("BpTray"));
		}

	}
	/// <summary>
	/// Reverses the parent's tween after 0.5 s; the parent must carry a TweenPosition. Either
	/// branch then hands the parent to GelAnimFinished.
	/// </summary>
	private IEnumerator GelAnim(GameObject gobject)
	{
		yield return new WaitForSeconds (0.5f);
		gobject.transform.parent.GetComponent<TweenPosition>().PlayReverse();
		// For any name other than GelMoveCheek, the eye injury image is also faded out and the
		// cream spread moved up the drawing order.
		if (gobject.name == "GelMoveCheek") {
			StartCoroutine ("GelAnimFinished", gobject.transform.parent.gameObject);
		} else {
			// Fades the injury image to fully transparent over 1 s; the true argument makes the
			// fade ignore Time.timeScale.
			GameObject.Find ("LazerEyesInjury").GetComponent<Image> ().CrossFadeAlpha (0, 1f, true);
			// In UI layout, later siblings draw over earlier ones, so index 10 lifts CreamSpread
			// above lower-indexed siblings.
			GameObject.Find ("CreamSpread").transform.SetSiblingIndex (10);
			StartCoroutine ("GelAnimFinished", gobject.transform.parent.gameObject);

		}
	}
	/// <summary>
	/// After 0.6 s for the reverse tween, replaces the tween. The destination is picked by name:
	/// GelTrayCheek goes to (220, -471), any other object to (100, -416).
	/// </summary>
	private IEnumerator GelAnimFinished(GameObject gobject) {
		yield return new WaitForSeconds (0.6f);
		Destroy (gobject.GetComponent<TweenPosition>());
		yield return new WaitForSeconds (0.1f);
		if (gobject.name == "GelTrayCheek") {
			gobject.gameObject.AddComponent<TweenPosition>();
			gobject.GetComponent<TweenPosition> ().from = gobject.transform.localPosition;
			gobject.GetComponent<TweenPosition> ().to = new Vector2(220f,-471f);
			gobject.GetComponent<TweenPosition> ().duration = 0.5f;
			gobject.GetComponent<TweenPosition> ().enabled = true;
			StartCoroutine ("ToolMoveBack", gobject.gameObject);
		} else {
			gobject.gameObject.AddComponent<TweenPosition>();
			gobject.GetComponent<TweenPosition> ().from = gobject.transform.localPosition;
			gobject.GetComponent<TweenPosition> ().to =new Vector2(100f,-416f);
			gobject.GetComponent<TweenPosition> ().duration = 0.5f;
			gobject.GetComponent<TweenPosition> ().enabled = true;
			StartCoroutine ("ToolMoveBack", gobject.gameObject);
		}
	}
	/// <summary>
	/// Snips the scissors: the blades turn ±8° and then swing back and forth. scissor1Open and
	/// scissor2Open hold the open angles, so the later steps toggle around fixed values instead of
	/// drifting. The cut piece then drops under gravity, is re-layered to index 6, and is destroyed
	/// 1.5 s later.
	/// </summary>
	private IEnumerator ScissorAnim(GameObject gobject) {
		yield return new WaitForSeconds (0.3f);
		// localEulerAngles.z is normalized to 0–360, so a blade at 355° set to +8 ends up at 3°.
		float scissor1Start= GameObject.Find ("scissor1").transform.localEulerAngles.z;
		GameObject.Find ("scissor1").transform.localRotation = Quaternion.Euler(0,0,scissor1Start+8);
		float scissor2Start= GameObject.Find ("scissor2").transform.localEulerAngles.z;
		GameObject.Find ("scissor2").transform.localRotation = Quaternion.Euler(0,0,scissor2Start-8);
		yield return new WaitForSeconds (0.2f);
		// Read after the first turn, so scissor1Open is start + 8. Example: start 10° gives 18°,
		// then 10°, 26° and 10°, so the blade ends back at its start.
		float scissor1Open= GameObject.Find ("scissor1").transform.localEulerAngles.z;
		GameObject.Find ("scissor1").transform.localRotation = Quaternion.Euler(0,0,scissor1Open-8);
		float scissor2Open= GameObject.Find ("scissor2").transform.localEulerAngles.z;
		GameObject.Find ("scissor2").transform.localRotation = Quaternion.Euler(0,0,scissor2Open+8);
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("scissor1").transform.localRotation = Quaternion.Euler(0,0,scissor1Open+8);
		GameObject.Find ("scissor2").transform.localRotation = Quaternion.Euler(0,0,scissor2Open-8);
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("scissor1").transform.localRotation = Quaternion.Euler(0,0,scissor1Open-8);
		GameObject.Find ("scissor2").transform.localRotation = Quaternion.Euler(0,0,scissor2Open+8);
		// A gravity scale of 1 lets the Rigidbody2D physics drop the cut piece; the object must
		// have a Rigidbody2D.
		gobject.GetComponent<Rigidbody2D> ().gravityScale = 1;
		gobject.transform.SetSiblingIndex (6);
		yield return new WaitForSeconds (0.5f);

		// The tray tween starts 0.5 s after the drop and runs 0.5 s, which is why the next wait is
		// 0.55 s.
		GameObject.Find ("ScissorTray").gameObject.AddComponent<TweenPosition>();
		GameObject.Find ("ScissorTray").GetComponent<TweenPosition>().from =GameObject.Find ("ScissorTray").transform.localPosition;
		GameObject.Find ("ScissorTray").GetComponent<TweenPosition> ().to =new Vector2(-163f,-400f);
		GameObject.Find ("ScissorTray").GetComponent<TweenPosition> ().duration = 0.5f;
		GameObject.Find ("ScissorTray").GetComponent<TweenPosition> ().enabled = true;

		yield return new WaitForSeconds (0.55f);
		// Anchoring both corners to bottom centre makes the anchored position (-213, -386) count
		// from the parent's bottom centre.
		GameObject.Find ("ScissorTray").GetComponent<RectTransform> ().anchorMin= new Vector2 (0.5f, 0f);
		GameObject.Find ("ScissorTray").GetComponent<RectTransform>().anchorMax = new Vector2 (0.5f, 0f);
		GameObject.Find ("ScissorTray").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-213f, -386f);
		// Hides both child images and shows the tray's own Image in their place.
		GameObject.Find ("ScissorTray").transform.GetChild (0).GetComponent<Image> ().enabled = false;
		GameObject.Find ("ScissorTray").transform.GetChild (1).GetComponent<Image> ().enabled = false;
		GameObject.Find ("ScissorTray").GetComponent<Image> ().enabled = true;

		// The delayed destroy lets the piece keep falling while this coroutine carries on.
		Destroy (gobject,1.5f);
		// This counter is shared with ScissorAnimCheek, so cuts from both coroutines count toward
		// the same total.
		StaticVariables.ScissorCutCount++;
		yield return new WaitForSeconds (0.1f);
		Destroy (GameObject.Find ("ScissorTray").GetComponent<TweenPosition>());
		// Below 4 cuts, the tray is untagged, the cream is hidden at once and the arrow hint
		// returns. From 4 on, DragBack is set and the hand hint is shown instead.
		if (StaticVariables.ScissorCutCount < 4) {
			GameObject.Find ("ScissorTray").tag = "Untagged";
			GameObject.Find ("Cream").GetComponent<Image> ().CrossFadeAlpha (0f,0f, true);
			GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = true;
		} else {
			StaticVariables.DragBack = true;
			GameObject.Find ("HandHint").GetComponent<Image> ().enabled = true;
			GameObject.Find ("HandHint").GetComponent<TweenPosition> ().enabled = true;
		}
	}
	/// <summary>
	/// Same snip and drop as ScissorAnim, but it uses ScissorTrayCheek, moves it to (220, -450) and
	/// parks it at (220, -401).
	/// </summary>
	private IEnumerator ScissorAnimCheek(GameObject gobject) {
		yield return new WaitForSeconds (0.3f);
		float scissor1Start= GameObject.Find ("scissor1").transform.localEulerAngles.z;
		GameObject.Find ("scissor1").transform.localRotation = Quaternion.Euler(0,0,scissor1Start+8);
		float scissor2Start= GameObject.Find ("scissor2").transform.localEulerAngles.z;
		GameObject.Find ("scissor2").transform.localRotation = Quaternion.Euler(0,0,scissor2Start-8);
		yield return new WaitForSeconds (0.2f);
		float scissor1Open= GameObject.Find ("scissor1").transform.localEulerAngles.z;
		GameObject.Find ("scissor1").transform.localRotation = Quaternion.Euler(0,0,scissor1Open-8);
		float scissor2Open= GameObject.Find ("scissor2").transform.localEulerAngles.z;
		GameObject.Find ("scissor2").transform.localRotation = Quaternion.Euler(0,0,scissor2Open+8);
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("scissor1").transform.localRotation = Quaternion.Euler(0,0,scissor1Open+8);
		GameObject.Find ("scissor2").transform.localRotation = Quaternion.Euler(0,0,scissor2Open-8);
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("scissor1").transform.localRotation = Quaternion.Euler(0,0,scissor1Open-8);
		GameObject.Find ("scissor2").transform.localRotation = Quaternion.Euler(0,0,scissor2Open+8);
		gobject.GetComponent<Rigidbody2D> ().gravityScale = 1;
		gobject.transform.SetSiblingIndex (6);
		yield return new WaitForSeconds (0.5f);

		GameObject.Find ("ScissorTrayCheek").gameObject.AddComponent<TweenPosition>();
		GameObject.Find ("ScissorTrayCheek").GetComponent<TweenPosition>().from =GameObject.Find ("ScissorTrayCheek").transform.localPosition;
		GameObject.Find ("ScissorTrayCheek").GetComponent<TweenPosition> ().to =new Vector2(220f,-450f);
		GameObject.Find ("ScissorTrayCheek").GetComponent<TweenPosition> ().duration = 0.5f;
		GameObject.Find ("ScissorTrayCheek").GetComponent<TweenPosition> ().enabled = true;

		yield return new WaitForSeconds (0.55f);
		GameObject.Find ("ScissorTrayCheek").GetComponent<RectTransform> ().anchorMin= new Vector2 (0.5f, 0f);
		GameObject.Find ("ScissorTrayCheek").GetComponent<RectTransform>().anchorMax = new Vector2 (0.5f, 0f);
		GameObject.Find ("ScissorTrayCheek").GetComponent<RectTransform> ().anchoredPosition = new Vector3 (220f, -401f,0f);
		GameObject.Find ("ScissorTrayCheek").transform.GetChild (0).GetComponent<Image> ().enabled = false;
		GameObject.Find ("ScissorTrayCheek").transform.GetChild (1).GetComponent<Image> ().enabled = false;
		GameObject.Find ("ScissorTrayCheek").GetComponent<Image> ().enabled = true;

		Destroy (gobject,1.5f);
		StaticVariables.ScissorCutCount++;
		yield return new WaitForSeconds (0.1f);
		Destroy (GameObject.Find ("ScissorTrayCheek").GetComponent<TweenPosition>());
		// Here only a count of exactly 4 switches the scene; counts above 4 change neither the
		// tray nor the hints.
		if (StaticVariables.ScissorCutCount < 4) {
			GameObject.Find ("ScissorTrayCheek").tag = "Untagged";
		} else if (StaticVariables.ScissorCutCount == 4) {
			// Picks the Canvas children at indexes 13 and 14, so this depends on the Canvas child
			// order.
			GameObject.Find ("Canvas").transform.GetChild (13).gameObject.SetActive (false);
			GameObject.Find ("Canvas").transform.GetChild (14).gameObject.SetActive (true);
			GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = true;
			// Sets the arrow's bounce to x -200, between y -315 and y -335.
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().from=new Vector3(-200f,-315f,0f);
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().to=new Vector3(-200f,-335f,0f);
			GameObject.Find ("ArrowHint").GetComponent<TweenPosition>().enabled = true;
		}
	}
	/// <summary>
	/// Locks the wax tool with the NotMove tag and tweens it from where it stands to (0, -136).
	/// The arrow hint is hidden and its bounce range reset twice, and only the second range, near
	/// (236, -280), takes effect.
	/// </summary>
	private IEnumerator WaxDone(GameObject gobject) {
		// A zero-second wait still defers the rest of the coroutine to a later frame.
		yield return new WaitForSeconds (0f);
		gobject.tag = "NotMove";
		gobject.gameObject.AddComponent<TweenPosition>();
		gobject.GetComponent<TweenPosition> ().from = gobject.transform.localPosition;
		gobject.GetComponent<TweenPosition> ().to =new Vector2(0f,-136f);
		gobject.GetComponent<TweenPosition> ().duration = 0.5f;
		gobject.GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false; 
		GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().from = new Vector3 (230f, -230f, 0);
		GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().to = new Vector3 (230f, -250f, 0);
		GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled = false; 
		GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false; 
		GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().from = new Vector3 (236, -280f, 0);
		GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().to = new Vector3 (236, -300f, 0);
		GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled = false;
		StartCoroutine ("ToolMoveBack", gobject.gameObject);
	}
	/// <summary>
	/// Locks the chip stick with NotMove, logs a message and tweens it to (0, -112). It hides the
	/// arrow hint, leaves its range at (230, -230) to (230, -250) with the tween off, then starts
	/// ToolMoveBack.
	/// </summary>
	private IEnumerator ChipStickDone(GameObject gobject) {
		yield return new WaitForSeconds (0f);
		gobject.tag = "NotMove";
		print ("Done Chip");
		gobject.gameObject.AddComponent<TweenPosition>();
		gobject.GetComponent<TweenPosition> ().from = gobject.transform.localPosition;
		gobject.GetComponent<TweenPosition> ().to =new Vector2(0f,-112f);
		gobject.GetComponent<TweenPosition> ().duration = 0.5f;
		gobject.GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("ArrowHint").GetComponent<Image> ().enabled = false; 
		GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().from = new Vector3 (230f, -230f, 0);
		GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().to = new Vector3 (230f, -250f, 0);
		GameObject.Find ("ArrowHint").GetComponent<TweenPosition> ().enabled = false; 
		StartCoroutine ("ToolMoveBack", gobject.gameObject);
	}
}
