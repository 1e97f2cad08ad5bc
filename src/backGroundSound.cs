/*
 * Drives the background-music AudioSource from Manager's static flags, polled once per frame.
 * soundDecrease is the working volume: each fade branch moves it by 0.005 per frame and re-arms or
 * clears its Manager flag, and the result is written to audio.volume at the end of Update. Pitch
 * drifts in steps of 0.001 between 1.0 and 1.06, and the one-shot start and stop flags are cleared
 * as soon as they are handled.
 */
using UnityEngine;

public class backGroundSound : MonoBehaviour {

	public Manager manager;

	public float soundDecrease = 0.6f;
	public float soundIncrease = 1f;
	public float soundOFFDecrease = 1f;
	
	
	// Update is called once per frame
	void Update () {
	
		if(Manager.mainDecreaseSoundBool && Manager.decreaseSoundBool)
		{
			
			soundDecrease -= 0.005f;
			
			// From the default 0.6 the fade needs about 80 frames to drop below 0.2, and then it
			// clears its own flag.
			if(soundDecrease >= 0.2f)
			{
				Manager.decreaseSoundBool = true;
			}
			else
			{
				Manager.decreaseSoundBool = false;
			}
		}
		
		if(Manager.mainIncreaseSoundBool && Manager.increaseSoundBool)
		{
			soundDecrease += 0.005f;
			
			if(soundDecrease <= 0.5f)
			{
				Manager.increaseSoundBool = true;
			}
			else
			{
				Manager.increaseSoundBool = false;
			}
		}
		
		if(Manager.soundONFFINT == 2 && Manager.mainSoundOFF && Manager.bgSoundOFF)
		{
			soundDecrease -= 0.005f;
			
			Manager.bgSoundOFF = false;
			
			if(soundDecrease >= 0.001f)
			{
				Manager.bgSoundOFF = true;
			}
			else
			{
				Manager.bgSoundOFF = false;
			}
		}
		
		if(Manager.soundONFFINT == 1 && Manager.mainSoundON && Manager.bgSoundON)
		{
			soundDecrease += 0.005f;
			Manager.bgSoundON = false;
			if(soundDecrease >= 0.2f)
			{
				Manager.bgSoundON = false;
			}
			else
			{
				Manager.bgSoundON = true;
			}
		}
		
		
		if(Manager.mainMusicStop)
		{
			audio.enabled = false;
			Manager.mainMusicStop = false;
		}
		if(Manager.mainMusicStart)
		{
			audio.enabled = true;
			Manager.mainMusicStart = false;
		}
		if(Manager.mainIncreasePitch)
		{
			if(Manager.pitchIncrease)
			{
				audio.pitch+= 0.001f;
				Manager.pitchDecrease = false;
			}

			
			// Starting from 1.0 the pitch reaches the 1.06 ceiling after about 60 frames.
			if(audio.pitch >= 1.06f)
			{
				Manager.pitchIncrease = false;
			}
			else
			{
				Manager.pitchIncrease = true;
			}
		}
		
		if(Manager.mainDecreasePitch)
		{
			if(Manager.pitchDecrease)
			{
				audio.pitch -= 0.001f;
				Manager.pitchDecrease = false;
			}
			
			if(audio.pitch <= 1.00001f)
			{
				Manager.pitchDecrease = false;
			}
			
			else
			{
				Manager.pitchDecrease = true;
			}
		}
		// Written every frame, so a volume set on this AudioSource anywhere else is overwritten on
		// the next Update.
		audio.volume = soundDecrease;
		
	}
	
	/// <summary>
	/// soundONFFINT 2 turns the source off and 1 turns it on; other values leave it unchanged.
	/// </summary>
	public void sesKontrol ()
	{
		if(Manager.soundONFFINT == 2)
		{
			audio.enabled = false;
		}
		if(Manager.soundONFFINT == 1)
		{
			audio.enabled = true;
		}
	}
	
	public void sesAC ()
	{
		if(!audio.enabled)
		{
			audio.enabled = true;
		}
	}
}
