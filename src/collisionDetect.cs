/*
 * Caches the SoundEffectPlay component from the scene's SoundEffects object once, at start.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class collisionDetect : MonoBehaviour 
{


	private SoundEffectPlay soundEffects;

	public GameObject particlesEmit;

	public GameObject NoseZoomScreen;



	void Start () 
	{
		// An active object named SoundEffects must exist when Start runs.
		soundEffects = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
	}

	void Update ()
	{

	}
 




}
