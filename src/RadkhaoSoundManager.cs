/*
 * Plays sound effects through one AudioSource and keeps the background music in step with the
 * saved music setting. Other scripts reach it through Instance, which is set in Start. Effects
 * play only while SoundFxBool is 1.
 */
using UnityEngine;

public class RadkhaoSoundManager : MonoBehaviour {
    private AudioSource source;
    public static RadkhaoSoundManager Instance;
    public AudioSource BGMsource;
    public AudioClip CustomerServe_Audio;
    public AudioClip CustomerDrinkWater_Audio;
    public AudioClip StarProgressBar_Audio;


	// Use this for initialization
	void Start () {
        Instance = GetComponent<RadkhaoSoundManager>();
        source = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
        // Checked on every frame, so setting MusicFxBool to 0 stops the music, and any other value
        // starts it again.
        if(PlayerPrefs.GetInt("MusicFxBool") == 0){
            if(BGMsource.isPlaying){
                BGMsource.Stop();
            }
        } else {
            if(!BGMsource.isPlaying){
                BGMsource.Play();
            }
        }
	}
    public void PlaysoundFX(AudioClip fxplay, float volume){
        if(PlayerPrefs.GetInt("SoundFxBool") == 1){
            // PlayOneShot lets effects overlap on the same source, and the volume argument scales
            // the clip.
            source.PlayOneShot(fxplay, volume);
        }
    }
    public void PlaysoundCustomerServe() {
        if (PlayerPrefs.GetInt("SoundFxBool") == 1) {
            source.PlayOneShot(CustomerServe_Audio, 2f);
        }
    }
    public void PlaysoundCustomerDrinkWater() {
        if (PlayerPrefs.GetInt("SoundFxBool") == 1) {
            source.PlayOneShot(CustomerDrinkWater_Audio, 3f);
        }
    }
    public void PlaysoundStarProgressBar() {
        if (PlayerPrefs.GetInt("SoundFxBool") == 1) {
            source.PlayOneShot(StarProgressBar_Audio, 1f);
        }
    }
}
