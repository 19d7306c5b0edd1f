/*
 * Loads scenes by name after a half-second delay, run as a coroutine on this component.
 * ClickUpgradeSeason also stores the OpenSeasonWarning flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void PressLoadScene(string nameLoad)
    {
        StartCoroutine(LoadScene(nameLoad));
    }

    public void ClickUpgradeSeason(string nameLoad)
    {
        StartCoroutine(LoadScene(nameLoad));
        PlayerPrefs.SetInt("OpenSeasonWarning", 1);
    }

    IEnumerator LoadScene(string nameLoad)
    {
        // Code after a PressLoadScene call keeps running in the current scene during this wait;
        // disabling or destroying this object before then stops the load.
        yield return new WaitForSeconds(0.5f);

        SceneManager.LoadScene(nameLoad);

        yield return null;
    }
}
