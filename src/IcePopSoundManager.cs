/*
 * Plays background music and sound effects according to settings saved in PlayerPrefs. Other
 * classes reach it through the static Instance, which is assigned in Start, so calls made before
 * this object starts would find it unset. Update starts or stops the music each frame to match
 * "MusicFxBool". Every effect method plays a one-shot clip only when "SoundFxBool" is 1.
 */
using UnityEngine;

public class IcePopSoundManager : MonoBehaviour
{
    public static IcePopSoundManager Instance;
    private AudioSource source;
    public AudioSource BGMsource;
    public AudioClip CustomerServe_Audio, CustomerDrinkWater_Audio, StarProgressBar_Audio;

    void Start()
    {
        Instance = GetComponent<IcePopSoundManager>();
        source = GetComponent<AudioSource>();        
    }

    void Update()
    {
        // A music setting of 0 stops the music. Any other value restarts it whenever it is not
        // playing, so the music keeps looping.
        if (PlayerPrefs.GetInt("MusicFxBool") == 0)
        {
            if (BGMsource.isPlaying == true)
            {
                BGMsource.Stop();
            }
        }
        else if (BGMsource.isPlaying == false)
        {
            BGMsource.Play();

        }
    }

    /// <summary>
    /// Volume is passed straight to PlayOneShot as a volume scale. Callers here use 2 or 3.
    /// </summary>
    public void PlaysoundFX(AudioClip fxplay, float volume)
    {
        if (PlayerPrefs.GetInt("SoundFxBool") == 1)
        {
            source.PlayOneShot(fxplay, volume);
        }
    }

    public void PlaysoundCustomerServe()
    {
        if (PlayerPrefs.GetInt("SoundFxBool") == 1)
        {
            source.PlayOneShot(CustomerServe_Audio, 2f);
        }
    }

    public void PlaysoundCustomerDrinkWater()
    {
        if (PlayerPrefs.GetInt("SoundFxBool") == 1)
        {
            source.PlayOneShot(CustomerDrinkWater_Audio, 2f);
        }
    }

    public void PlaysoundStarProgressBar()
    {
        if (PlayerPrefs.GetInt("SoundFxBool") == 1)
        {
            source.PlayOneShot(StarProgressBar_Audio, 1f);
        }
    }
}
