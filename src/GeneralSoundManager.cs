/*
 * Keeps one persistent audio source for background music and a money sound, exposed through the
 * static Instance. In MainScene, Update starts or stops the music each frame to follow
 * MusicFxBool; on a scene change with MusicFxBool at 1, music plays only in MainScene and the
 * three level-select scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GeneralSoundManager : MonoBehaviour {

	public static GeneralSoundManager Instance;
	private AudioSource source;
	public AudioClip soundGetMoney;
	// Use this for initialization
	void Start () {
		Instance = GetComponent<GeneralSoundManager>();
		source = GetComponent<AudioSource>();
		DontDestroyOnLoad(this.gameObject);

		SceneManager.activeSceneChanged += SceneChange_Method;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(SceneManager.GetActiveScene().name == "MainScene"){
			if(PlayerPrefs.GetInt("MusicFxBool") == 0){
				if(source.isPlaying){
					source.Stop();
				}
			}else{
				if(!source.isPlaying){
					source.Play();
				}
			}
		}
	}

	private void SceneChange_Method(Scene arg1, Scene arg2)
	{
		if(PlayerPrefs.GetInt("MusicFxBool") == 1){
			if(arg2.name != "SelectSomtumLevel" && arg2.name != "SelectCurryOnRiceLevel" && arg2.name != "SelectIcePopLevel" && arg2.name != "MainScene"){
				if(source.isPlaying){
					source.Stop();
				}
			}else{
				if(!source.isPlaying){
					source.Play();
				}
			}
		}
		
	}

	public void PlaySoundGetMoney(){
		// PlayOneShot at volume scale 2 plays over the music on the same source without stopping
		// it.
		source.PlayOneShot(soundGetMoney , 2f);
	}
}
