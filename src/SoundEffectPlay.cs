/*
 * Plays one of nine button and treatment sound clips, chosen by number, through this object's
 * AudioSource after an optional delay.
 */
using UnityEngine;

public class SoundEffectPlay : MonoBehaviour {

    public AudioClip buttonSound;
    public AudioClip HeartBeat;
    public AudioClip thermometer;
    public AudioClip TissueRubbing;
    public AudioClip LightAttach;
    public AudioClip dropperSound;
    public AudioClip stitchSound;
    public AudioClip bandageSound;
    public AudioClip ScissorCut;
    int number;
    
	void Start () 
    {
	  
	}
   
	void Update () 
    {
	
	}
    
    public void audioClipSound(int no ,float delay)
    {
        
        // The number waits in a field until the Invoke fires, so two calls made before the earlier
        // delay ends both play the later number's clip. Numbers outside 0 to 8 play nothing.
        number = no;
            Invoke("audioplaysound", delay);
       
    }

    public void audioplaysound()
    {
       

        if (number == 0)
        {
            audio.PlayOneShot(buttonSound);
        }
        else if (number == 1)
        {
            audio.PlayOneShot(HeartBeat);
        }
        else if (number == 2)
        {
            audio.PlayOneShot(thermometer);
        }
        else if (number == 3)
        {
            audio.PlayOneShot(TissueRubbing);
        }
        else if (number == 4)
        {
            audio.PlayOneShot(LightAttach);
        }
        else if (number == 5)
        {
            audio.PlayOneShot(dropperSound);
        }
        else if (number == 6)
        {
            audio.PlayOneShot(stitchSound);
        }
        else if (number == 7)
        {
            audio.PlayOneShot(bandageSound);
        }
        else if (number == 8)
        {
            audio.PlayOneShot(ScissorCut);
        }
    }
}
