using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The Somtum stall's story. Its button at the story's end marks the story seen and goes on to the
/// level select, or back to the main menu when the main menu's story button opened it.
/// </summary>
public class StorySomtum : MonoBehaviour {

	public void ClickNextButton(){
		PlayerPrefs.SetInt("SomtumStory",1);
		if(PlayerPrefs.GetInt("StoryFromMainScene") == 1){
			PlayerPrefs.SetInt("StoryFromMainScene",0);
			SceneManager.LoadScene("MainScene");
		}else{
			SceneManager.LoadScene("SelectSomtumLevel");
		}
	}
}
