/*
 * Handles each 2D trigger contact on this UI object as one step of a multi-stage treatment
 * sequence, picking the step by matching the entering collider's name against this object's own
 * name. A typical branch settles the dragged tool, or its parent, by retagging it NotMove,
 * centring its anchors and snapping or tweening it to a point offset from the target. It then
 * updates hint objects, plays sounds or particles, and often starts a coroutine of this partial
 * class by name. Progress lives in StaticVariables: alpha accumulators change by a fixed step on
 * every re-entry until a threshold finishes the step, and counters that reach 14 finish
 * multi-target steps. Many steps fix their order by enabling the next target's BoxCollider2D and
 * removing or disabling their own.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class collisionDetect : MonoBehaviour {

    /// <summary>
    /// Unity calls this once for each entry of another 2D collider into this object's trigger.
    /// Holding a tool still gives one call, while rubbing it in and out gives many, and the
    /// alpha-accumulating branches depend on that repetition. The tool is identified by
    /// collisionObject.name and the target by gameObject.name. No name pair appears in more than
    /// one branch across the two if-chains, so a single contact runs at most one branch.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collisionObject) {
        // InjectionMove is matched on the collider itself, but every change below goes to its
        // parent. The named collider therefore has to sit on a child of the object that is
        // actually positioned.
        if (collisionObject.name == "InjectionMove" && gameObject.name == "InjectionColl")
        {
            // Setting the tool's tag to NotMove is the common marker these branches leave on a
            // tool once it has reached its target. Almost every branch below does the same, on
            // either the tool, its parent or, for the eye laser, its grandparent.
            collisionObject.transform.parent.tag = "NotMove";
            // With both anchors collapsed to (0.5, 0.5), anchoredPosition is measured from the
            // centre of the parent rect. The position written two lines below therefore means the
            // same thing whatever anchors the tool had while it was being dragged.
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            // Adding a Vector3 offset to the target's localPosition gives a Vector3, which
            // converts implicitly to Vector2 here and drops z. For example, a target at (100, 50)
            // puts the syringe's parent at (18, 90). The same (-82, 40) offset is used by every
            // injection branch in this method.
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-82, 40, 0);
            // Sets the shared flag that marks the syringe as placed. The InjectionColl1–3, eye and
            // cheek injection branches set the same flag, so whatever reads it cannot tell which
            // target was used.
            StaticVariables.InjectionFillingReady = true;
            // GameObject.Find only returns active objects. If ArrowHint is inactive or absent, it
            // returns null and the GetComponent call throws. Every hint object looked up by name
            // in this method has to be active whenever its branch runs, even when its Image is
            // about to be hidden.
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            // While the arrow is hidden, it is given a new position and new tween ends for the
            // next step. Once shown, it bobs between y = -368 and y = -388 at x = -73, a 20-unit
            // swing. The x of 0 set here is replaced by the tween's values as soon as the tween
            // drives it.
            GameObject.Find("ArrowHint").transform.localPosition = new Vector3(0, -368f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(-73, -368f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(-73, -388f, 0);
        }
        else if (collisionObject.name == "CottonMove" && gameObject.name == "CottonColl")
        {
            // The colour overlay starts with its Image disabled. On the first rub, its
            // CanvasRenderer alpha is set to 0 with a zero-length fade before the Image is
            // enabled, so it appears from transparent instead of flashing at full opacity. Later
            // rubs skip this block because the Image is already enabled.
            if (GameObject.Find("CottonColor").GetComponent<Image>().enabled == false)
            {
                GameObject.Find("CottonColor").GetComponent<Image>().CrossFadeAlpha(0.0f, 0f, true);
                GameObject.Find("CottonColor").GetComponent<Image>().enabled = true;
            }
            // The isPlaying check stops every new contact from restarting the rub sound, since
            // AudioSource.Play on a source that is already playing starts it over from the
            // beginning. All the rubbing branches use the same guard on CottonRubSound.
            if (GameObject.Find("CottonRubSound").GetComponent<AudioSource>().isPlaying == false)
            {
                GameObject.Find("CottonRubSound").GetComponent<AudioSource>().Play();
            }
            // CottonAlpha is a StaticVariables field shared with the eye and cheek cotton
            // branches, so this step continues from whatever value the field holds when it begins.
            // Each entering contact adds 0.05. Starting from 0, the overlay deepens with each rub
            // until roughly the sixteenth or seventeenth rub carries the sum past 0.8.
            StaticVariables.CottonAlpha = StaticVariables.CottonAlpha + 0.05f;
            // At or below 0.8, the overlay is only faded to the new value. The first rub that goes
            // past 0.8 runs the finishing block instead and does not fade again, so the overlay
            // stays at its last faded value rather than rising to the new sum.
            if (StaticVariables.CottonAlpha <=0.8)
            {
                GameObject.Find("CottonColor").GetComponent<Image>().CrossFadeAlpha(StaticVariables.CottonAlpha, 0f, true);
            }
            else
            {
                // Destroying this target's own BoxCollider2D ends all later trigger calls on this
                // object. The finishing block therefore runs only once, even if the cotton keeps
                // touching the spot afterwards.
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                // The star particles are played wherever they currently sit. The laser, tissue,
                // light and eyebrow branches move them onto their target first, but this one does
                // not.
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                GameObject.Find("PointHandHint").GetComponent<Image>().enabled = false;
                collisionObject.transform.parent.tag = "NotMove";
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
                // A new TweenPosition is added to the cotton's parent. Its start is read from the
                // parent's current localPosition, so the tool glides from wherever the player let
                // go to (-80, -471) in half a second. The Vector2 target converts to a Vector3
                // with z = 0.
                collisionObject.transform.parent.gameObject.AddComponent<TweenPosition>();
                collisionObject.transform.parent.GetComponent<TweenPosition>().from = collisionObject.transform.parent.localPosition;
                collisionObject.transform.parent.GetComponent<TweenPosition>().to = new Vector2(-80, -471f);
                collisionObject.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
                collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
                // The arrow is shown again with new ends, (85, -368) to (85, -388), and its tween
                // is enabled, so it bobs 20 units in its next spot as soon as this step finishes.
                GameObject.Find("ArrowHint").GetComponent<Image>().enabled = true;
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(85, -368f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(85, -388f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = true;
                // ToolMoveBack is started by its name as a string, so it is resolved at run time
                // on this component, and renaming that method breaks this call without any compile
                // error. It receives the same parent object whose tween was just started.
                StartCoroutine("ToolMoveBack", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "knifeMove" && gameObject.name == "KnifeColl")
        {
            // The knife step has no threshold: the first entry completes it. It sets the shared
            // knifeBool flag for whatever reads it.
            StaticVariables.knifeBool = true;
            // Destroy takes effect at the end of the current frame, so this component keeps
            // running for the rest of the branch. Afterwards the whole target object is gone, not
            // only its collider, and it can never trigger again.
            Destroy(gameObject);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            collisionObject.transform.parent.tag = "NotMove";            
            // The knife goes to the fixed point (104, 281) rather than to an offset from the
            // target. Its position is written before the anchors are centred, which is the reverse
            // of the order used in the other branches.
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = new Vector2(104, 281f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            // The pointing hand is shown for the next action. The arrow is hidden, its ends are
            // moved to x = 236 with a 20-unit vertical swing, and its tween is stopped, so it
            // stays still until something enables it again.
            GameObject.Find("PointHandHint").GetComponent<Image>().enabled = true;
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(236, -335f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(236, -355f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled=false;
        }
        else if (collisionObject.name == "LensMove" && gameObject.name == "LensColl")
        {
            // A clip index for soundEffects with no delay. The meaning of the index is defined in
            // SoundEffectPlay.
            soundEffects.audioClipSound(4, 0f);
            // NoseZoomScreen is a field of this class, and activating it happens on the first
            // entry, with no counter or threshold. The parent is only retagged here: it is not
            // re-anchored or moved, so it stays where the player dropped it.
            NoseZoomScreen.SetActive(true);
            collisionObject.transform.parent.tag = "NotMove";            
            // Three images are toggled at once: Cut2 is shown, while KnifeCut and the CottonColor
            // overlay from the cotton step are hidden.
            GameObject.Find("Cut2").GetComponent<Image>().enabled = true;
            GameObject.Find("KnifeCut").GetComponent<Image>().enabled = false;
            GameObject.Find("CottonColor").GetComponent<Image>().enabled = false;
            // Unlike most branches, the arrow is made visible here. Its tween ends are set to x =
            // -192, y -335 to -355, but the tween itself is not enabled by this branch.
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = true;          
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(-192f, -335f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(-192f, -355f, 0);
        }
        else if (collisionObject.name == "LazerLight" && gameObject.name == "LazerInjury")
        {
            // The laser sound gets the same isPlaying guard as the rubbing sounds, so it keeps
            // playing across repeated passes instead of restarting each time.
            if (GameObject.Find("LazerSound").GetComponent<AudioSource>().isPlaying == false)
            {
                GameObject.Find("LazerSound").GetComponent<AudioSource>().Play();
            }
            // LazerInjuryAlpha falls by 0.05 on every entering contact. For example, starting from
            // 1, the injury fades to 0.95, 0.90 and so on, and about twenty passes bring it to 0
            // or below.
            StaticVariables.LazerInjuryAlpha = StaticVariables.LazerInjuryAlpha - 0.05f;
            // While the value is still positive, only the fade is applied. The else-if below is
            // the exact complement, so the first pass that reaches 0 or less runs the finishing
            // block.
            if (StaticVariables.LazerInjuryAlpha > 0)
            {
                // print writes to the Unity console through Debug.Log on each pass, for example
                // "Lazer0.85". It has no effect on the game state.
                print("Lazer" + StaticVariables.LazerInjuryAlpha);
                gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.LazerInjuryAlpha, 0f, true);
            }
            else if (StaticVariables.LazerInjuryAlpha <= 0)
            {
                // The star particles are moved to this injury's localPosition before they play, so
                // the burst appears on the spot that was cleared.
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                // The laser sound, which was started during the passes above, is stopped
                // explicitly when the injury is gone.
                GameObject.Find("LazerSound").GetComponent<AudioSource>().Stop();
                collisionObject.transform.parent.tag = "NotMove";
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);

                // As in the cotton finish, a fresh tween is added to the laser's parent. It starts
                // from the parent's current position and moves it to (-209, -430) over 0.5 s.
                collisionObject.transform.parent.gameObject.AddComponent<TweenPosition>();
                collisionObject.transform.parent.GetComponent<TweenPosition>().from = collisionObject.transform.parent.localPosition;
                collisionObject.transform.parent.GetComponent<TweenPosition>().to = new Vector2(-209f, -430f);

                collisionObject.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
                collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
                StartCoroutine("ToolMoveBack", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "dropper" && gameObject.name == "DropperInjury")
        {
            // The dropper is snapped 140 units above the target. For example, a target at (0, 0)
            // puts the dropper's parent at (0, 140).
            collisionObject.transform.parent.tag = "NotMove";
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);           
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(0, 140, 0);
            // dropperCollide flags that the dropper is in place. The arrow and AppliedHint are
            // then given new tween ends, and AppliedHint is hidden, ready for the next step.
            StaticVariables.dropperCollide = true;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(235, -375f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(235, -395f, 0);
            GameObject.Find("AppliedHint").GetComponent<Image>().enabled = false;
            GameObject.Find("AppliedHint").GetComponent<TweenPosition>().from = new Vector3(105, 3f, 0);
            GameObject.Find("AppliedHint").GetComponent<TweenPosition>().to = new Vector3(85, 3f, 0);
        }
        else if (collisionObject.name == "boneAngle" && gameObject.name == "NoseBone")
        {
            // The bone tool is retagged, its anchors are centred, and it is then snapped 210 units
            // to the right of the target's localPosition. The AppliedHint is hidden before that
            // final move.
            collisionObject.transform.parent.tag = "NotMove";
            collisionObject.transform.parent.tag = "NotMove";
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            GameObject.Find("AppliedHint").GetComponent<Image>().enabled = false;
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(210, 0, 0);
        }
        else if (collisionObject.name == "NeedleTray" && gameObject.name == "StitchColl1")
        {
            // The four StitchColl branches form a chain. Each destroys its own collider and
            // enables the next one's, so the needle can only respond at StitchColl1, then 2, then
            // 3, then 4, and the fourth sets StitchDone.
            soundEffects.audioClipSound(6, 0f);

            // In the stitch branches, the tag, anchors and tween all go on the colliding object
            // itself, not on its parent as in the injection and cotton branches.
            collisionObject.tag = "NotMove";
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            // CircleHint is moved to where the next stitch is made and then hidden. Each later
            // StitchColl branch moves it again, and the last one only hides it.
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 215);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            GameObject.Find("StitchColl2").GetComponent<BoxCollider2D>().enabled = true;
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            // A new TweenPosition is added on every stitch. It is disabled while its ends are
            // written and then enabled, with duration and style set in the same call. With
            // PingPong, it swings the needle between x = -173 and x = 27 at y = 369, 200 units
            // across, each way in 0.5 s.
            collisionObject.gameObject.AddComponent<TweenPosition>();
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = false;
            collisionObject.gameObject.GetComponent<TweenPosition>().from = new Vector3(-173, 369, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().to = new Vector3(27, 369, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = true;
            collisionObject.gameObject.GetComponent<TweenPosition>().duration = 0.5f;
            collisionObject.gameObject.GetComponent<TweenPosition>().style = UITweener.Style.PingPong;

            // StichingAnimationHandler is started by name and receives the needle object that now
            // carries the swinging tween.
            StartCoroutine("StichingAnimationHandler", collisionObject.gameObject);
        }
        else if (collisionObject.name == "NeedleTray" && gameObject.name == "StitchColl2")
        {
            // This is the same as StitchColl1, except that the needle swings at y = 250 and the
            // hint moves to (0, 80). It can only run after StitchColl1 has enabled this target's
            // collider.
            soundEffects.audioClipSound(6, 0f);

            collisionObject.tag = "NotMove";
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 80f);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            // This enables the collider of the third stitch, so the chain can only move forward
            // one target at a time.
            GameObject.Find("StitchColl3").GetComponent<BoxCollider2D>().enabled = true;
            collisionObject.gameObject.AddComponent<TweenPosition>();
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = false;
            collisionObject.gameObject.GetComponent<TweenPosition>().from = new Vector3(-173, 250, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().to = new Vector3(27, 250, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = true;
            collisionObject.gameObject.GetComponent<TweenPosition>().duration = 0.5f;
            collisionObject.gameObject.GetComponent<TweenPosition>().style = UITweener.Style.PingPong;

            StartCoroutine("StichingAnimationHandler", collisionObject.gameObject);
        }
        else if (collisionObject.name == "NeedleTray" && gameObject.name == "StitchColl3")
        {
            // This is the third link: the needle swings at y = 115, StitchColl4's collider is
            // switched on, and the hint moves to (0, -55).
            soundEffects.audioClipSound(6, 0f);

            collisionObject.tag = "NotMove";
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            GameObject.Find("StitchColl4").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -55);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            collisionObject.gameObject.AddComponent<TweenPosition>();
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = false;
            collisionObject.gameObject.GetComponent<TweenPosition>().from = new Vector3(-173, 115, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().to = new Vector3(27, 115, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = true;
            collisionObject.gameObject.GetComponent<TweenPosition>().duration = 0.5f;
            collisionObject.gameObject.GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
            StartCoroutine("StichingAnimationHandler", collisionObject.gameObject);
        }
        else if (collisionObject.name == "NeedleTray" && gameObject.name == "StitchColl4")
        {
            // This is the last link. It enables no further collider, so once it runs, the needle
            // has nothing left to trigger in this chain.
            soundEffects.audioClipSound(6, 0f);
            collisionObject.tag = "NotMove";
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            collisionObject.gameObject.AddComponent<TweenPosition>();
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = false;
            collisionObject.gameObject.GetComponent<TweenPosition>().from = new Vector3(-173, -19, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().to = new Vector3(27, -19, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = true;
            collisionObject.gameObject.GetComponent<TweenPosition>().duration = 0.5f;
            collisionObject.gameObject.GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
            StartCoroutine("StichingAnimationHandler", collisionObject.gameObject);
            // StitchDone is set only on this fourth target, after its own stitching coroutine has
            // been started.
            StaticVariables.StitchDone = true;
        }
        else if (collisionObject.name == "BandageTray" && gameObject.name == "BandageColl")
        {
            // Unlike the branches that add a tween, the bandage tray already carries a
            // TweenPosition. Here it is snapped to the fixed point (0, 470) and that existing
            // tween is switched on.
            soundEffects.audioClipSound(7, 0f);

            collisionObject.tag = "NotMove";
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 470);

            collisionObject.GetComponent<TweenPosition>().enabled=true;

            // The Bandage object's TweenScale is enabled, and BandageTrayAnim then receives the
            // tray itself.
            GameObject.Find("Bandage").GetComponent<TweenScale>().enabled = true;
            StartCoroutine("BandageTrayAnim", collisionObject.gameObject);
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl1")
        {
            // ChipStickCount is shared by all fourteen LipsColl branches. Each entering chip on a
            // target adds one.
            StaticVariables.ChipStickCount++;
            // The console line joins the new count and this target's name. For example, the third
            // contact on LipsColl3 prints "Count Chip3 CollLipsColl3".
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            // The collider is disabled rather than destroyed, which stops further calls from this
            // target while it stays off. The WaxImage branches further down respond to the same
            // LipsColl names, so their colliders remain on the objects.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            // The equality test means only the contact that moves the count from 13 to 14 starts
            // ChipStickDone. A count that somehow goes beyond 14 starts nothing more.
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl2")
        {
            // LipsColl2 through LipsColl14 repeat the LipsColl1 branch line for line. Only the
            // target name differs, and every one of them feeds the same counter and the same check
            // against 14.
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl3")
        {
            // Whichever target is touched last is the one whose branch sees 14. The parent of the
            // chip is passed on, so ChipStickDone gets the same object whichever LipsColl finishes
            // the step.
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl4")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl5")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl6")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl7")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl8")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl9")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl10")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl11")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl12")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl13")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "ChipImage" && gameObject.name == "LipsColl14")
        {
            StaticVariables.ChipStickCount++;
            print("Count Chip" + StaticVariables.ChipStickCount + " Coll" + gameObject.name);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            if (StaticVariables.ChipStickCount == 14)
            {
                StartCoroutine("ChipStickDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "TissueMove" && gameObject.name == "lips2")
        {
            // TissueAlpha falls by 0.05 on every wiping contact. For example, starting from 1, it
            // reaches just under 0.1 after about eighteen wipes, and that wipe runs the finishing
            // block instead of a further fade.
            StaticVariables.TissueAlpha = StaticVariables.TissueAlpha - 0.05f;
            print("Tissue" + StaticVariables.TissueAlpha);
            if (GameObject.Find("CottonRubSound").GetComponent<AudioSource>().isPlaying == false)
            {
                GameObject.Find("CottonRubSound").GetComponent<AudioSource>().Play();
            }
            // The test is "at least 0.1", not "above 0", so the lips2 image is never faded below
            // 0.1 by this branch. At the finish, it keeps its last faded value.
            if (StaticVariables.TissueAlpha >= 0.1f)
            {
                gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.TissueAlpha, 0f, true);
            }
            else
            {
                // The finish moves and plays the stars, destroys this target's collider so it
                // cannot finish twice, and sends the tissue's parent back to (240, -400) over 0.5
                // s.
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                collisionObject.transform.parent.tag = "NotMove";
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.gameObject.AddComponent<TweenPosition>();
                collisionObject.transform.parent.GetComponent<TweenPosition>().from = collisionObject.transform.parent.localPosition;
                collisionObject.transform.parent.GetComponent<TweenPosition>().to = new Vector2(240, -400);

                collisionObject.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
                collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
                // The arrow is hidden, given new ends at x = -236 and stopped, so it stays put
                // until a later step turns it on.
                GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(-236f, -335f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(-236f, -355f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
                StartCoroutine("ToolMoveBack", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "InjectionMove" && gameObject.name == "InjectionColl1")
        {
            // InjectionColl1, 2 and 3 form an ordered chain. Each destroys its whole target object
            // and enables the next target's collider, and each snaps the syringe to the same (-82,
            // 40) offset from its own position.
            collisionObject.transform.parent.tag = "NotMove";
            Destroy(gameObject);            
            GameObject.Find("InjectionColl2").GetComponent<BoxCollider2D>().enabled = true;
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            // gameObject is read after the Destroy call above. This works because Destroy only
            // takes effect at the end of the frame, so this object's localPosition is still valid
            // here.
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-82, 40, 0);
            StaticVariables.InjectionFillingReady = true;
            // The circle hint moves to (168, -15), the spot of the next injection target, and is
            // hidden until another step shows it.
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(168, -15);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "InjectionMove" && gameObject.name == "InjectionColl2")
        {
            // This second link enables InjectionColl3 and moves the circle hint to (42, -6).
            // Otherwise it matches InjectionColl1.
            collisionObject.transform.parent.tag = "NotMove";
            Destroy(gameObject);           
            GameObject.Find("InjectionColl3").GetComponent<BoxCollider2D>().enabled = true;
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-82, 40, 0);
            StaticVariables.InjectionFillingReady = true;
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(42, -6);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "InjectionMove" && gameObject.name == "InjectionColl3")
        {
            // This is the last injection target. It enables no next collider, and it hides and
            // stops the arrow after giving it new ends at x = -20.
            collisionObject.transform.parent.tag = "NotMove";
            Destroy(gameObject); 
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-82, 40, 0);
            StaticVariables.InjectionFillingReady = true;
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(-20, -280f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(-20, -300f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl1")
        {
            // WaxCount is separate from ChipStickCount but uses the same threshold of 14. Here the
            // LipsColl collider is destroyed rather than disabled, so after the wax pass a lip
            // target can never trigger again.
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            // Only the contact that lifts WaxCount from 13 to 14 starts WaxDone, and it hands over
            // the wax image's parent.
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl2")
        {
            // LipsColl2 through LipsColl14 repeat this wax branch exactly. Only the target name
            // differs, and every one adds to the same WaxCount.
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl3")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl4")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl5")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl6")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl7")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl8")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl9")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl10")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl11")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl12")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl13")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "WaxImage" && gameObject.name == "LipsColl14")
        {
            StaticVariables.WaxCount++;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            if (StaticVariables.WaxCount == 14)
            {
                StartCoroutine("WaxDone", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "TissueMove" && gameObject.name == "Wax")
        {
            // The wax layer has its own TissueAlpha2, separate from the lips2 tissue value, so the
            // two wiping steps do not share progress even though they use the same TissueMove
            // tool.
            StaticVariables.TissueAlpha2 = StaticVariables.TissueAlpha2 - 0.05f;
            print("Tissue" + StaticVariables.TissueAlpha2);
            if (GameObject.Find("CottonRubSound").GetComponent<AudioSource>().isPlaying == false)
            {
                GameObject.Find("CottonRubSound").GetComponent<AudioSource>().Play();
            }
            // The same 0.1 floor applies as for lips2. From 1, about eighteen wipes go below 0.1
            // and run the finish, which sends the tissue to (240, -422) instead of (240, -400).
            if (StaticVariables.TissueAlpha2 >= 0.1f)
            {
                gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.TissueAlpha2, 0f, true);
            }
            else
            {
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                collisionObject.transform.parent.tag = "NotMove";
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.gameObject.AddComponent<TweenPosition>();
                collisionObject.transform.parent.GetComponent<TweenPosition>().from = collisionObject.transform.parent.localPosition;
                collisionObject.transform.parent.GetComponent<TweenPosition>().to = new Vector2(240, -422);

                collisionObject.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
                collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
                StartCoroutine("ToolMoveBack", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "TissueMoveEyes" && gameObject.name == "TissueClean")
        {
            // The eye tissue step completes on its first entry, so there is no alpha counter here.
            // audioClipSound is called with index 3 and 0f.
            soundEffects.audioClipSound(3, 0f);

            // GameObject.Find returns null when there is no active EyeBrow, and a null
            // UnityEngine.Object tests as false. This block therefore runs only when an EyeBrow
            // object is active in the scene.
            if (GameObject.Find("EyeBrow"))
            {
                // Blinking is stopped twice over: through the shared flag, and through
                // SendMessage, which calls any StopEyeBlink method on ControllerObject's
                // components. The character is picked by number: for example, CharacterSelect 3
                // finds Character3, and its first child's Image is shown.
                StaticVariables.EyeBlinkStop = true;
                GameObject.Find("ControllerObject").SendMessage("StopEyeBlink");
                GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).GetComponent<Image>().enabled = true;
            }
            if (GameObject.Find("CottonRubSound").GetComponent<AudioSource>().isPlaying == false)
            {
                GameObject.Find("CottonRubSound").GetComponent<AudioSource>().Play();
            }
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.parent.tag = "NotMove";
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            // The tissue's parent snaps 100 units below this target. It already has a
            // TweenPosition, which is enabled here rather than added, and TissueEyesDone then
            // receives that parent.
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(0, -100, 0);
            collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("TissueEyesDone", collisionObject.transform.parent.gameObject);

            // This step drives a second arrow, ArrowHint1, separate from ArrowHint. It is hidden,
            // given ends at x = 115, and stopped.
            GameObject.Find("ArrowHint1").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint1").GetComponent<TweenPosition>().from = new Vector3(115, -335f, 0);
            GameObject.Find("ArrowHint1").GetComponent<TweenPosition>().to = new Vector3(115, -355f, 0);
            GameObject.Find("ArrowHint1").GetComponent<TweenPosition>().enabled = false;
        }
        else if (collisionObject.name == "InjectionMoveEyes" && gameObject.name == "EyeInjColl")
        {
            // Unlike the tissue branch, the eye injection stops the blink with no EyeBrow check.
            // It uses the same (-82, 40) syringe offset and the same ready flag as the other
            // injections.
            collisionObject.transform.parent.tag = "NotMove";
            GameObject.Find("ControllerObject").SendMessage("StopEyeBlink");
            StaticVariables.EyeBlinkStop=true;
            GameObject.Find("Character" + StaticVariables.CharacterSelect).transform.GetChild(0).GetComponent<Image>().enabled = true;
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-82, 40, 0);
            StaticVariables.InjectionFillingReady = true;
        }
        else if (collisionObject.name == "ClothTray" && gameObject.name == "ClothColl")
        {
            // The tray snaps exactly onto the target's localPosition, with no offset. Its own
            // Image is then hidden and Chadar's is shown, so the tray's picture is swapped for the
            // cloth's.
            collisionObject.tag = "NotMove";
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition;
            collisionObject.GetComponent<Image>().enabled = false;
            GameObject.Find("Chadar").GetComponent<Image>().enabled = true;
            // The pointing hand is placed at the same point as its tween's start, (278, 225), and
            // it travels to (228, 73) once the tween plays.
            GameObject.Find("PointHandHint").transform.localPosition = new Vector3(278, 225, 0);
            GameObject.Find("PointHandHint").GetComponent<TweenPosition>().from = new Vector3(278, 225, 0);
            GameObject.Find("PointHandHint").GetComponent<TweenPosition>().to = new Vector3(228, 73, 0);
            GameObject.Find("PointHandHint").GetComponent<Image>().enabled = true;
        }
        else if (collisionObject.name == "TopLight" && gameObject.name == "LightColl")
        {
            // The light step completes on its first entry. It stops the light's scaling tween,
            // tags it NotMove and snaps it 110 units to the right of the target.
            collisionObject.tag = "NotMove";
            GameObject.Find("TopLight").GetComponent<TweenScale>().enabled = false;
            soundEffects.audioClipSound(4, 0f);
            GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition;
            GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
            GameObject.Find("PointHandHint").GetComponent<Image>().enabled = false;
            GameObject.Find("PointHandHint").GetComponent<TweenPosition>().enabled=false;
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(110f,0, 0);
            collisionObject.GetComponent<Image>().enabled = false;
            // The light's own Image is hidden and its first child's Image is shown, swapping which
            // picture of the lamp is visible.
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("PointHandHint").GetComponent<Image>().enabled = false;            
            // The pointing hand is given new ends, (323, 23) to (-105, -70), but stays hidden with
            // its tween off. InnerTreatStart then receives the light object.
            GameObject.Find("PointHandHint").GetComponent<TweenPosition>().from = new Vector3(323, 23, 0);
            GameObject.Find("PointHandHint").GetComponent<TweenPosition>().to = new Vector3(-105, -70, 0);
            GameObject.Find("PointHandHint").GetComponent<TweenPosition>().enabled = false;
            
            StartCoroutine("InnerTreatStart", collisionObject.gameObject);
        }
        else if (collisionObject.name == "Marker" && gameObject.name == "MarkerMark")
        {
            // The marker snaps to (210, -29) from the target, MarkerDragStart is raised, and the
            // second pointing hand is both shown and animated for the next action.
            collisionObject.tag = "NotMove";
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(210, -29, 0);
            StaticVariables.MarkerDragStart = true;
            GameObject.Find("CircleHint2").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(-10, -332f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(-10, -312f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("PointHandHint2").GetComponent<Image>().enabled = true;
            GameObject.Find("PointHandHint2").GetComponent<TweenPosition>().enabled = true;
        }
        else if (collisionObject.name == "CottonMoveEyes" && gameObject.name == "CottonInjury")
        {
            // This target fades itself in from transparent, using the same enable-after-zero
            // pattern as the nose cotton. It shares CottonAlpha with the nose and cheek cotton
            // steps.
            if (gameObject.GetComponent<Image>().enabled == false)
            {
                gameObject.GetComponent<Image>().CrossFadeAlpha(0.0f, 0f, true);
                gameObject.GetComponent<Image>().enabled = true;
            }
            if (GameObject.Find("CottonRubSound").GetComponent<AudioSource>().isPlaying == false)
            {
                GameObject.Find("CottonRubSound").GetComponent<AudioSource>().Play();
            }
            StaticVariables.CottonAlpha = StaticVariables.CottonAlpha + 0.05f;
            // MarkerMarkAlpha falls by 0.05 while CottonAlpha rises by 0.05. For example, starting
            // from 0 and 1, after ten rubs the cotton is at 0.5 and the mark is at 0.5.
            StaticVariables.MarkerMarkAlpha = StaticVariables.MarkerMarkAlpha - 0.05f;
            if (StaticVariables.CottonAlpha <= 0.8)
            {
                gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.CottonAlpha, 0f, true);
                GameObject.Find("MarkerMark").GetComponent<Image>().CrossFadeAlpha(StaticVariables.MarkerMarkAlpha, 0f, true);
            }
            else
            {
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                GameObject.Find("PointHandHint2").GetComponent<Image>().enabled = false;
                GameObject.Find("PointHandHint2").GetComponent<TweenPosition>().enabled = false;
                collisionObject.transform.parent.tag = "NotMove";
                // On finishing, the marker's mark is forced to alpha 0 instead of being left at
                // its last step, and the cotton's parent is sent to (-29, -469).
                GameObject.Find("MarkerMark").GetComponent<Image>().CrossFadeAlpha(0.0f, 0f, true);
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.gameObject.AddComponent<TweenPosition>();
                collisionObject.transform.parent.GetComponent<TweenPosition>().from = collisionObject.transform.parent.localPosition;
                collisionObject.transform.parent.GetComponent<TweenPosition>().to = new Vector2(-29, -469f);
                collisionObject.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
                collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
                GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(180, -332f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(180, -312f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
                StartCoroutine("ToolMoveBack", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "LazerLightEyes" && gameObject.name == "LazerEyesInjury")
        {
            // The eye laser step completes on its first entry, and it moves the collider's
            // grandparent. The collider therefore sits two levels below the object that is
            // positioned.
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.parent.parent.tag = "NotMove";
            collisionObject.transform.parent.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(130, -45, 0);
            // LazerDragStart is raised, the second pointing hand is shown and animated, and
            // CircleHint2 is hidden at (-137, -23).
            StaticVariables.LazerDragStart = true;
            GameObject.Find("PointHandHint2").GetComponent<Image>().enabled = true;
            GameObject.Find("PointHandHint2").GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("CircleHint2").GetComponent<Image>().enabled = false;
            GameObject.Find("CircleHint2").GetComponent<RectTransform>().anchoredPosition = new Vector2(-137, -23);
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(-150, -332f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(-150, -312f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
        }
        else if (collisionObject.name == "ScissorTray" && gameObject.name == "Lashes1")
        {
            // Lashes1–4 form a chain like the stitches. Each destroys its own collider and enables
            // the next one's, and the scissors snap to (-95, -100) from each lash. This call
            // passes 0.5f rather than 0f as its second argument.
            soundEffects.audioClipSound(8, 0.5f);

            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.tag = "NotMove";
            GameObject.Find("Lashes2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("CircleHint2").GetComponent<Image>().enabled = false;
            GameObject.Find("CircleHint2").GetComponent<RectTransform>().anchoredPosition = new Vector2(-34, -42);
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-95, -100, 0);
            // ScissorAnim receives the lash, which is this target, rather than the scissors. The
            // same holds in all four lash branches.
            StartCoroutine("ScissorAnim", gameObject);
        }
        else if (collisionObject.name == "ScissorTray" && gameObject.name == "Lashes2")
        {
            // This second link enables Lashes3 and moves CircleHint2 to (75, -23). Otherwise it
            // repeats Lashes1.
            soundEffects.audioClipSound(8, 0.5f);

            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.tag = "NotMove";
            GameObject.Find("Lashes3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("CircleHint2").GetComponent<Image>().enabled = false;
            GameObject.Find("CircleHint2").GetComponent<RectTransform>().anchoredPosition = new Vector2(75, -23);
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-95, -100, 0);
            StartCoroutine("ScissorAnim", gameObject);
        }
        else if (collisionObject.name == "ScissorTray" && gameObject.name == "Lashes3")
        {
            // This third link enables Lashes4 and moves CircleHint2 to (175, 8), then hides the
            // arrow.
            soundEffects.audioClipSound(8, 0.5f);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.tag = "NotMove";
            GameObject.Find("Lashes4").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("CircleHint2").GetComponent<Image>().enabled = false;
            GameObject.Find("CircleHint2").GetComponent<RectTransform>().anchoredPosition = new Vector2(175, 8);
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-95, -100, 0);
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            StartCoroutine("ScissorAnim", gameObject);
        }
        else if (collisionObject.name == "ScissorTray" && gameObject.name == "Lashes4")
        {
            // This is the last lash. It enables no further collider, and it sets the arrow's ends
            // to x = 0, from -332 to -312.
            soundEffects.audioClipSound(8, 0.5f);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.tag = "NotMove";
            GameObject.Find("CircleHint2").GetComponent<Image>().enabled = false;
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-95, -100, 0);
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(0, -332f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(0, -312f, 0);
            StartCoroutine("ScissorAnim", gameObject);
        }
        else if (collisionObject.name == "GelMove" && gameObject.name == "Cream")
        {
            // The gel step completes on its first entry. It destroys the cream's collider and
            // shows the cream over a one-second fade.
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.parent.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            // CrossFadeAlpha(1f, 1f, true) fades over one second and ignores Time.timeScale. No
            // zero-alpha step comes first, so the fade starts from whatever alpha the cream's
            // CanvasRenderer already holds.
            gameObject.GetComponent<Image>().CrossFadeAlpha(1f, 1f, true);
            collisionObject.GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
            if (GameObject.Find("EyeBrow"))
            {
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(211, -371f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(211, -391f, 0);
            }
            // The gel's own Image was hidden just above, and its first child's Image is shown
            // here, swapping the picture.
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-90, -110, 0);
            collisionObject.transform.parent.gameObject.AddComponent<TweenPosition>();
            // Both tween ends are fixed points, (-107, -99) and (-38, -35). Once the tween drives
            // the parent, it overrides the anchoredPosition snapped just above.
            collisionObject.transform.parent.GetComponent<TweenPosition>().from = new Vector3(-107, -99, 0);
            collisionObject.transform.parent.GetComponent<TweenPosition>().to = new Vector2(-38, -35);
            collisionObject.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
            collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
            // GelAnim receives the gel collider's own object, while the tween was added to its
            // parent.
            StartCoroutine("GelAnim", collisionObject.gameObject);
        }
        else if (collisionObject.name == "EyeBrowTray" && gameObject.name == "EyeBrow")
        {
            // Placing the eyebrow hides the tray's child image and the tray's own image, shows the
            // eyebrow with stars, and reveals FinalScreenButton. It completes on the first entry.
            collisionObject.tag = "NotMove";
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = false;
            GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition;
            GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
            gameObject.GetComponent<Image>().enabled = true;
            collisionObject.GetComponent<Image>().enabled = false;
            GameObject.Find("FinalScreenButton").GetComponent<Image>().enabled = true;
        }
        else if (collisionObject.name == "CottonMoveCheek" && gameObject.name == "CottonCheekInj")
        {
            // The cheek cotton repeats the nose cotton pattern on CottonMedicine, with the same
            // shared CottonAlpha and the same 0.8 limit. Its finish sends the cotton's parent to
            // (-200, -471).
            if (GameObject.Find("CottonMedicine").GetComponent<Image>().enabled == false)
            {
                GameObject.Find("CottonMedicine").GetComponent<Image>().CrossFadeAlpha(0.0f, 0f, true);
                GameObject.Find("CottonMedicine").GetComponent<Image>().enabled = true;
            }
            if (GameObject.Find("CottonRubSound").GetComponent<AudioSource>().isPlaying == false)
            {
                GameObject.Find("CottonRubSound").GetComponent<AudioSource>().Play();
            }
            StaticVariables.CottonAlpha = StaticVariables.CottonAlpha + 0.05f;
            if (StaticVariables.CottonAlpha <= 0.8)
            {
                GameObject.Find("CottonMedicine").GetComponent<Image>().CrossFadeAlpha(StaticVariables.CottonAlpha, 0f, true);
            }
            else
            {
                // As in the other cotton steps, the collider goes once the medicine is complete.
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                collisionObject.transform.parent.tag = "NotMove";
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.gameObject.AddComponent<TweenPosition>();
                collisionObject.transform.parent.GetComponent<TweenPosition>().from = collisionObject.transform.parent.localPosition;
                collisionObject.transform.parent.GetComponent<TweenPosition>().to = new Vector2(-200, -471f);
                collisionObject.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
                collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
                StartCoroutine("ToolMoveBack", collisionObject.transform.parent.gameObject);
            }
        }

        // This if begins a second, independent chain rather than continuing the else-if above.
        // None of its tool names appear in the first chain, so a contact that ran a branch above
        // cannot match here as well.
        if (collisionObject.name == "InjectionMoveCheek" && gameObject.name == "CheekInjColl")
        {
            collisionObject.transform.parent.tag = "NotMove";
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            // The cheek syringe uses the same (-82, 40) offset and ready flag as every other
            // injection. No collider is removed, so it can repeat on later entries.
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-82, 40, 0);

            StaticVariables.InjectionFillingReady = true;
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(200, -375f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(200, -395f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
        }
        else if (collisionObject.name == "GelMoveCheek" && gameObject.name == "GelCream")
        {
            // This repeats the eye gel pattern on the cheek: it destroys the collider, fades the
            // cream in over one second, and swaps the gel's image for its child.
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.parent.tag = "NotMove";
            gameObject.GetComponent<Image>().enabled = true;
            gameObject.GetComponent<Image>().CrossFadeAlpha(1f, 1f, true);
            collisionObject.GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(-185, -335f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(-185, -355f, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
            // CircleHint is moved to (160, 310) and hidden. This is the same point the fourth
            // cheek stitch returns it to later.
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(160, 310);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            collisionObject.transform.GetChild(0).GetComponent<Image>().enabled = true;
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-90, -70, 0);
            collisionObject.transform.parent.gameObject.AddComponent<TweenPosition>();
            // The gel's parent tweens between the fixed points (0, 45) and (29, 87), which
            // overrides the snap to (-90, -70) from the target.
            collisionObject.transform.parent.GetComponent<TweenPosition>().from = new Vector3(0, 45, 0);
            collisionObject.transform.parent.GetComponent<TweenPosition>().to = new Vector2(29, 87);
            collisionObject.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
            collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("GelAnim", collisionObject.gameObject);
        }
        else if (collisionObject.name == "BandageTrayCheek" && gameObject.name == "BandageCheekColl")
        {
            // The bandage target's collider is destroyed first, so a second entry by the tray
            // cannot restart this step.
            Destroy(gameObject.GetComponent<BoxCollider2D>());

            soundEffects.audioClipSound(7, 0f);

            collisionObject.tag = "NotMove";
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            // Adding a zero vector leaves the position unchanged, so the tray lands exactly on the
            // target.
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(0, 0, 0);
            collisionObject.gameObject.AddComponent<TweenPosition>();
            // The tween's start is read from localPosition right after the snap, so it begins at
            // the target and travels to (-40, -175) over 1.5 s.
            collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
            collisionObject.GetComponent<TweenPosition>().to = new Vector2(-40, -175);
            collisionObject.GetComponent<TweenPosition>().duration = 1.5f;
            collisionObject.GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("Bandage").GetComponent<Image>().enabled = true;
            GameObject.Find("Bandage").GetComponent<TweenScale>().enabled = true;

            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(220, -380, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(220, -400, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
            // The gel's first child fades out over the same 1.5 s that the tray takes to move. The
            // fade ignores Time.timeScale.
            GameObject.Find("injuryGel").transform.GetChild(0).GetComponent<Image>().CrossFadeAlpha(0.0f, 1.5f, true);

            // BandageCheekDone receives the tray object that is being tweened.
            StartCoroutine("BandageCheekDone", collisionObject.gameObject);

        }
        else if (collisionObject.name == "NeedleTrayCheek" && gameObject.name == "Stitch1")
        {
            // Stitch1–Stitch4 form a chain for the cheek needle: each disables its own collider
            // and enables the next one's. The fourth sets StitchDone.
            soundEffects.audioClipSound(6, 0f);

            collisionObject.tag = "NotMove";
            // The collider is disabled rather than destroyed, so it stays on the object. The
            // ScissorTrayCheek branches below act on these same Stitch names.
            gameObject.GetComponent<BoxCollider2D>().enabled=false;
            GameObject.Find("Stitch2").GetComponent<BoxCollider2D>().enabled = true;
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.gameObject.AddComponent<TweenPosition>();
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = false;
            // This needle swings diagonally: 100 units in x and 26 units down in y, as a PingPong
            // tween of 0.5 s each way.
            collisionObject.gameObject.GetComponent<TweenPosition>().from = new Vector3(20, 352, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().to = new Vector3(120, 326, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = true;
            collisionObject.gameObject.GetComponent<TweenPosition>().duration = 0.5f;
            collisionObject.gameObject.GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(110, 165);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            // StichingAnimationCheek receives the needle, which now carries the swinging tween.
            StartCoroutine("StichingAnimationCheek", collisionObject.gameObject);
        }
        else if (collisionObject.name == "NeedleTrayCheek" && gameObject.name == "Stitch2")
        {
            // This second cheek stitch swings the needle from (-41, 210) to (52, 184), enables
            // Stitch3, and moves the hint to (30, 60).
            soundEffects.audioClipSound(6, 0f);
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Stitch3").GetComponent<BoxCollider2D>().enabled = true;
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.gameObject.AddComponent<TweenPosition>();
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = false;
            collisionObject.gameObject.GetComponent<TweenPosition>().from = new Vector3(-41, 210, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().to = new Vector3(52, 184, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = true;
            collisionObject.gameObject.GetComponent<TweenPosition>().duration = 0.5f;
            collisionObject.gameObject.GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(30, 60);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
            StartCoroutine("StichingAnimationCheek", collisionObject.gameObject);
        }
        else if (collisionObject.name == "NeedleTrayCheek" && gameObject.name == "Stitch3")
        {
            // In this third link, the coroutine starts before the hint is moved to (-25, -70).
            // Both happen within the same call.
            soundEffects.audioClipSound(6, 0f);
            collisionObject.tag = "NotMove";
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            GameObject.Find("Stitch4").GetComponent<BoxCollider2D>().enabled = true;
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.gameObject.AddComponent<TweenPosition>();
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = false;
            collisionObject.gameObject.GetComponent<TweenPosition>().from = new Vector3(-119, 98, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().to = new Vector3(-37, 73, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = true;
            collisionObject.gameObject.GetComponent<TweenPosition>().duration = 0.5f;
            collisionObject.gameObject.GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
            StartCoroutine("StichingAnimationCheek", collisionObject.gameObject);
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(-25, -70);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "NeedleTrayCheek" && gameObject.name == "Stitch4")
        {
            // This last cheek stitch enables nothing further. It sets StitchDone and sends
            // CircleHint back to (160, 310), the point used by the cheek gel step.
            soundEffects.audioClipSound(6, 0f);

            collisionObject.tag = "NotMove";
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.gameObject.AddComponent<TweenPosition>();
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = false;
            collisionObject.gameObject.GetComponent<TweenPosition>().from = new Vector3(-172, -40, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().to = new Vector3(-97, -65, 0);
            collisionObject.gameObject.GetComponent<TweenPosition>().enabled = true;
            collisionObject.gameObject.GetComponent<TweenPosition>().duration = 0.5f;
            collisionObject.gameObject.GetComponent<TweenPosition>().style = UITweener.Style.PingPong;
            StartCoroutine("StichingAnimationCheek", collisionObject.gameObject);
            StaticVariables.StitchDone = true;
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(160, 310);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "ScissorTrayCheek" && gameObject.name == "Stitch1")
        {
            // The scissor pass walks Stitch1–4 in the same order, but destroys each collider.
            // After it, the Stitch targets no longer respond to anything.
            soundEffects.audioClipSound(8, 0.5f);

            Destroy(gameObject.GetComponent<BoxCollider2D>());
            GameObject.Find("Stitch2").GetComponent<BoxCollider2D>().enabled = true;
            collisionObject.tag = "NotMove";
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-95, -100, 0);
            // ScissorAnimCheek receives the stitch, which is this target, and the scissors snap to
            // (-95, -100) from it.
            StartCoroutine("ScissorAnimCheek", gameObject);
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(110, 165);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "ScissorTrayCheek" && gameObject.name == "Stitch2")
        {
            // This second scissor link enables Stitch3 and moves the hint to (30, 60), mirroring
            // the needle chain.
            soundEffects.audioClipSound(8, 0.5f);

            Destroy(gameObject.GetComponent<BoxCollider2D>());
            GameObject.Find("Stitch3").GetComponent<BoxCollider2D>().enabled = true;
            collisionObject.tag = "NotMove";
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-95, -100, 0);
            StartCoroutine("ScissorAnimCheek", gameObject);
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(30, 60);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "ScissorTrayCheek" && gameObject.name == "Stitch3")
        {
            // This third scissor link enables Stitch4 and moves the hint to (-25, -70).
            soundEffects.audioClipSound(8, 0.5f);

            Destroy(gameObject.GetComponent<BoxCollider2D>());
            GameObject.Find("Stitch4").GetComponent<BoxCollider2D>().enabled = true;
            collisionObject.tag = "NotMove";
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-95, -100, 0);
            StartCoroutine("ScissorAnimCheek", gameObject);
            GameObject.Find("CircleHint").GetComponent<RectTransform>().anchoredPosition = new Vector2(-25, -70);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "ScissorTrayCheek" && gameObject.name == "Stitch4")
        {
            // This is the last scissor link: it enables no further collider and only hides the
            // hint.
            soundEffects.audioClipSound(8, 0.5f);

            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.tag = "NotMove";
            collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-95, -100, 0);
            StartCoroutine("ScissorAnimCheek", gameObject);
            GameObject.Find("CircleHint").GetComponent<Image>().enabled = false;
        }
        else if (collisionObject.name == "Brush" && gameObject.name == "LiquidPaste")
        {
            // The paste fades in from transparent on the first stroke, using the same
            // enable-after-zero pattern as the cotton steps.
            if (gameObject.GetComponent<Image>().enabled == false)
            {
                gameObject.GetComponent<Image>().CrossFadeAlpha(0.0f, 0f, true);
                gameObject.GetComponent<Image>().enabled = true;
            }
            // BleechPasteAlpha rises by 0.03 on every stroke. Starting from 0, about twenty-seven
            // strokes take it past 0.8. On finishing, the paste is forced to full alpha 1 instead
            // of staying at its last step.
            StaticVariables.BleechPasteAlpha = StaticVariables.BleechPasteAlpha + 0.03f;
            if (StaticVariables.BleechPasteAlpha <= 0.8)
            {
                gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.BleechPasteAlpha, 0f, true);
            }
            else
            {
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                gameObject.GetComponent<Image>().CrossFadeAlpha(1f, 0f, true);
                collisionObject.transform.parent.tag = "NotMove";
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.gameObject.AddComponent<TweenPosition>();
                collisionObject.transform.parent.GetComponent<TweenPosition>().from = collisionObject.transform.parent.localPosition;
                collisionObject.transform.parent.GetComponent<TweenPosition>().to = new Vector2(-185, -360f);
                collisionObject.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
                collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
                // ToolMoveBack starts before the arrow is updated. It receives the brush's parent,
                // which is tweening to (-185, -360).
                StartCoroutine("ToolMoveBack", collisionObject.transform.parent.gameObject);
                GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(35, -275f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(35, -295f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
            }
        }
        else if (collisionObject.name == "SprayTrayCheek" && gameObject.name == "WaterDrops")
        {
            // The water drops fade in from transparent on the first spray contact, just as the
            // paste did.
            if (gameObject.GetComponent<Image>().enabled == false)
            {
                gameObject.GetComponent<Image>().CrossFadeAlpha(0.0f, 0f, true);
                gameObject.GetComponent<Image>().enabled = true;
            }
            // Each spray moves two shared values in opposite directions by 0.1. For example, paste
            // at 0.8 and drops at 0 become 0.7 and 0.1 after one spray. The paste thins as the
            // drops appear.
            StaticVariables.BleechPasteAlpha = StaticVariables.BleechPasteAlpha - 0.1f;
            StaticVariables.WaterDropsAlpha = StaticVariables.WaterDropsAlpha + 0.1f;
            print("WaterDrops" + StaticVariables.WaterDropsAlpha);
            // Only WaterDropsAlpha decides the finish. The paste keeps whatever BleechPasteAlpha
            // reached on the last fade.
            if (StaticVariables.WaterDropsAlpha <= 0.8)
            {
                gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.WaterDropsAlpha, 0f, true);
                GameObject.Find("LiquidPaste").GetComponent<Image>().CrossFadeAlpha(StaticVariables.BleechPasteAlpha, 0f, true);
            }
            else
            {
                // The drops' collider is only disabled, not destroyed, so it stays on the object.
                // The TissueMoveCheek branch below responds to the same WaterDrops name.
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                gameObject.GetComponent<Image>().CrossFadeAlpha(1f, 0f, true);
                // The spray's first child object is deactivated, and the looping SpraySound is
                // stopped, when the drops are complete.
                collisionObject.transform.GetChild(0).gameObject.SetActive(false);
                GameObject.Find("SpraySound").GetComponent<AudioSource>().Stop();
                collisionObject.tag = "NotMove";
                collisionObject.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                collisionObject.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
                collisionObject.gameObject.AddComponent<TweenPosition>();
                // The spray object itself is tweened, from where it stands.
                collisionObject.GetComponent<TweenPosition>().from = collisionObject.transform.localPosition;
                collisionObject.GetComponent<TweenPosition>().to = new Vector2(15, -360f);
                collisionObject.GetComponent<TweenPosition>().duration = 0.5f;
                collisionObject.GetComponent<TweenPosition>().enabled = true;
                // Here ToolMoveBack receives the spray object itself, the one being tweened, not a
                // parent as in most branches.
                StartCoroutine("ToolMoveBack", collisionObject.gameObject);
                GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(240, -275f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(240, -295f, 0);
                GameObject.Find("ArrowHint").GetComponent<TweenPosition>().enabled = false;
            }
        }
        else if (collisionObject.name == "TissueMoveCheek" && gameObject.name == "WaterDrops")
        {
            // Wiping starts from whatever WaterDropsAlpha the spray step left, which is above 0.8
            // at its finish. It drops by 0.05 per contact: from 0.9, roughly eighteen wipes bring
            // it to 0 or below.
            StaticVariables.WaterDropsAlpha = StaticVariables.WaterDropsAlpha - 0.05f;
            print("Tissue" + StaticVariables.WaterDropsAlpha);
            if (GameObject.Find("CottonRubSound").GetComponent<AudioSource>().isPlaying == false)
            {
                GameObject.Find("CottonRubSound").GetComponent<AudioSource>().Play();
            }
            // While the value is positive, only the fade is applied. The first wipe at 0 or below
            // plays the stars, destroys the drops' collider and sends the tissue to (240, -400).
            if (StaticVariables.WaterDropsAlpha > 0)
            {
                gameObject.GetComponent<Image>().CrossFadeAlpha(StaticVariables.WaterDropsAlpha, 0f, true);
            }
            else
            {
                GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition;
                GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                Destroy(gameObject.GetComponent<BoxCollider2D>());
                collisionObject.transform.parent.tag = "NotMove";
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
                collisionObject.transform.parent.gameObject.AddComponent<TweenPosition>();
                collisionObject.transform.parent.GetComponent<TweenPosition>().from = collisionObject.transform.parent.localPosition;
                collisionObject.transform.parent.GetComponent<TweenPosition>().to = new Vector2(240, -400);

                collisionObject.transform.parent.GetComponent<TweenPosition>().duration = 0.5f;
                collisionObject.transform.parent.GetComponent<TweenPosition>().enabled = true;
                StartCoroutine("ToolMoveBack", collisionObject.transform.parent.gameObject);
            }
        }
        else if (collisionObject.name == "BpMove" && gameObject.name == "BpColl")
        {
            // The blood-pressure step completes on its first entry. It destroys the target's
            // collider and snaps the tool 200 units to the right of the target.
            soundEffects.audioClipSound(1, 0f);
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            collisionObject.transform.parent.tag = "NotMove";
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(200, 0, 0);
            GameObject.Find("BPText").GetComponent<Text>().enabled = true;
            GameObject.Find("AppliedHint").GetComponent<Image>().enabled = false;
            // AppliedHint is turned 90 degrees about z and given a horizontal 20-unit swing at y =
            // -210, ready for its next showing.
            GameObject.Find("AppliedHint").transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
            GameObject.Find("AppliedHint").GetComponent<TweenPosition>().from = new Vector3(30, -210, 0);
            GameObject.Find("AppliedHint").GetComponent<TweenPosition>().to = new Vector3(50, -210, 0);
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(45, -340, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(45, -360, 0);
            // bpTextAnimation is called by name every 0.1 s, starting 0.1 s from now, and keeps
            // repeating until it is cancelled.
            InvokeRepeating("bpTextAnimation", 0.1f, 0.1f);
        }
        else if (collisionObject.name == "SthethMove" && gameObject.name == "SthethColl")
        {
            soundEffects.audioClipSound(1, 0f);

            // Here the tool's own collider is destroyed instead of the target's, so this child
            // stops producing contacts while SthethColl keeps its collider.
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            // The child's Image is shown and the parent's is hidden, swapping which picture of the
            // tool is visible.
            collisionObject.GetComponent<Image>().enabled = true;
            collisionObject.transform.parent.GetComponent<Image>().enabled = false;
            collisionObject.transform.parent.tag = "NotMove";
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(-55, -50, 0);
            // The machine's tween is enabled, and the same object, found again by name, is passed
            // to SthethAnimation.
            GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>().enabled = true;
            StartCoroutine("SthethAnimation", GameObject.Find("SthethoscopeMachine"));
            GameObject.Find("AppliedHint").GetComponent<Image>().enabled = false;
            GameObject.Find("AppliedHint").GetComponent<TweenPosition>().from = new Vector3(-100, 36, 0);
            GameObject.Find("AppliedHint").GetComponent<TweenPosition>().to = new Vector3(-80, 36, 0);
            GameObject.Find("ArrowHint").GetComponent<Image>().enabled = false;
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().from = new Vector3(225, -360, 0);
            GameObject.Find("ArrowHint").GetComponent<TweenPosition>().to = new Vector3(225, -380, 0);

        }
        else if (collisionObject.name == "ThermometerMove" && gameObject.name == "ThermometeColl")
        {
            // As with the stethoscope, the thermometer's own collider is removed, and its child
            // and parent images swap.
            Destroy(collisionObject.GetComponent<BoxCollider2D>());
            soundEffects.audioClipSound(2, 1f);
            GameObject.Find("AppliedHint").GetComponent<Image>().enabled = false;
            GameObject.Find("AppliedHint").GetComponent<TweenPosition>().enabled = false;
            collisionObject.GetComponent<Image>().enabled = true;
            collisionObject.transform.parent.GetComponent<Image>().enabled = false;
            collisionObject.transform.parent.tag = "NotMove";
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
            collisionObject.transform.parent.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
            // Character 4 gets a lower snap point. For example, with the target at (0, 0),
            // character 4 puts the thermometer at (92, -72), and any other character puts it at
            // (92, -22).
            if (StaticVariables.CharacterSelect == 4)
            {
                collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(92, -72, 0);
            }
            else
            {
                collisionObject.transform.parent.GetComponent<RectTransform>().anchoredPosition = gameObject.transform.localPosition + new Vector3(92, -22, 0);
            }
            // The backing tween and the bar's scale tween start together, and then
            // scaleTemperatureBar is started by name with no argument.
            GameObject.Find("thermometerBack").GetComponent<TweenPosition>().enabled = true;
            GameObject.Find("thermometerBar").GetComponent<TweenScale>().enabled = true;
            StartCoroutine("scaleTemperatureBar");
        }
    }
}
