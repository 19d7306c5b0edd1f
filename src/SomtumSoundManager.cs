/*
 * Serves as a scene-wide audio player reached through the static Instance. Each frame it starts or
 * stops the background music to match the MusicFxBool preference. Its one-shot effects play only
 * while SoundFxBool equals 1.
 */
using UnityEngine;

public class SomtumSoundManager : MonoBehaviour
{
    public static SomtumSoundManager Instance;
    private AudioSource source;
    //? BGM
    public AudioSource BGMsource;
    //? SFX
    public AudioClip CustomerServe_Audio;
    public AudioClip CustomerDrinkWater_Audio;
    public AudioClip StarProgressBar_Audio;

    void Start()
    {
        // Instance is only assigned in Start, so it stays null for any caller that runs before
        // this Start.
        Instance = GetComponent<SomtumSoundManager>();
        source = GetComponent<AudioSource>();
    }

    void Update()
    {
        // 0 stops the music; any other value keeps it playing, and it is restarted if it has
        // ended.
        if(PlayerPrefs.GetInt("MusicFxBool") == 0)
        {
            if(BGMsource.isPlaying)
            {
                BGMsource.Stop();
            }
        }
        else
        {
            if(!BGMsource.isPlaying)
            {
                BGMsource.Play();
            }
        }    
    }

    //? Normal
    public void PlaysoundFX(AudioClip fxplay, float volume)
    {
        // Volume is a scale passed on to PlayOneShot.
        if(PlayerPrefs.GetInt("SoundFxBool") == 1)
        {
            source.PlayOneShot(fxplay, volume);
        }
    }

    //--------------Game logic----------

    public void PlaysoundCustomerServe()
    {
        if(PlayerPrefs.GetInt("SoundFxBool") == 1)
        {
            source.PlayOneShot(CustomerServe_Audio, 2f);
        }
    }

    public void PlaysoundCustomerDrinkWater()
    {
        if(PlayerPrefs.GetInt("SoundFxBool") == 1)
        {
            source.PlayOneShot(CustomerDrinkWater_Audio, 3f);
        }
    }

    public void PlaysoundStarProgressBar()
    {
        if(PlayerPrefs.GetInt("SoundFxBool") == 1)
        {
            source.PlayOneShot(StarProgressBar_Audio, 1f);
        }
    }
}
