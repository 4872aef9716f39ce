/*
 * Sets the car's sounds each frame from gearbox speed, gear ratio and skid trail flags. It
 * addresses this object's AudioSource components by index, so at least four are needed. startsetup
 * holds last frame's control state, so all sources start or stop once when it changes.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour {

	public CarController Car;
	public GearBox Gearbox;
	public skidMarks[] SkidMarkTrails;

	public UnityEngine.Audio.AudioMixer Mixer;

	private float pitch;
	private float pitch2;
	
	private float pitch3;
	private float pitch4;

	public float pitchRange = 2.4f;

	private float speed;
	private float shiftSpeed;
	private float shiftValue;
	private float shiftpitchspeed;

	private AudioSource[] _Audio;
	private bool Screech;

	private bool startsetup;

	// Use this for initialization
	void Start () {
	 _Audio  =  GetComponents <AudioSource> ();

		for (var i=0; i< _Audio.Length; i++)
		{

			if( Car.IsControlEnabled)
			{
				_Audio[i].Play();
			}else{
				_Audio[i].Stop();
			}


		}




	

		}
	

	// Update is called once per frame
	void Update () {

		Screech = false;
		bool skid = false;

		if( Car.IsControlEnabled)
		{
			// With pitchRange 2.4, percent(1.4, 1) gives 0.014 pitch per percent of 100 km/h.
			shiftSpeed = percent(pitchRange - 1.0f, 1.0f); 
			
			// At 50 km/h perc gives 50, so pitch is 1 + 0.014 × 50 = 1.7.
			_Audio[2].pitch =  1.0f + (shiftSpeed * perc( Gearbox.SpeedKmh, 100.0f));

			// Volume tracks speed/20 only under 14 km/h; faster, it keeps its last value.
			if( Gearbox.SpeedKmh / 20 < 0.7f)
			{
				_Audio[2].volume = Gearbox.SpeedKmh / 20 ;
			}

			_Audio[0].pitch = (Gearbox.CurrentRatio / 2.0f);

			if( !Gearbox.IsShifting && _Audio[0].volume < Gearbox.CurrentRatio){
				// Fades 0.05 per frame up toward the ratio, and down to 0.2 while shifting.
				_Audio[0].volume += 0.05f;
			}
				
			if( Gearbox.IsShifting && _Audio[0].volume > 0.2f)
			{
				_Audio[0].volume -= 0.05f;
			}

			for( var i=0; i < SkidMarkTrails.Length; i++)
			{
				if( SkidMarkTrails[i].play)
					{
						Screech = true;
						break;
					}

			}

			if( Screech )
				{
					
					if( !_Audio[1].isPlaying)
					{
						_Audio[1].Play();
					}

				}else{

					_Audio[1].Stop();
				}


			// If several trails skid, the last one's volume and pitch win.
			for( var i=0; i < SkidMarkTrails.Length; i++)
			{
				if(SkidMarkTrails[i].SkidSound)
				{
					skid = true;
					_Audio[3].volume = SkidMarkTrails[i].SkidVol;
					_Audio[3].pitch = SkidMarkTrails[i].SkidPitch;
						if( !_Audio[3].isPlaying)
					{
					
						_Audio[3].Play();
					}
				}

			}	
		}
			
			
			if( !skid)
			{
				_Audio[3].Stop();
			}

			if( !Car.IsControlEnabled && startsetup)
			{
				
				for( var j=0; j < _Audio.Length; j++)
				{
					
					_Audio[j].Stop();
				}
				
			}
			
			if( Car.IsControlEnabled && !startsetup)
			{
				for( var j=0; j < _Audio.Length; j++)
				{
					
					_Audio[j].Play();
				}
			}
			
		
		startsetup = Car.IsControlEnabled;

	}

	float percent( float min, float max )
    {
        float P = (min / 100.0f) * max;
        return P;       
    }

	float perc( float min, float max)
	{
		// The cast truncates, so 49.9 percent becomes 49.
		float P = (int)( min / (max / 100.0f));
		return P;
	}
}
