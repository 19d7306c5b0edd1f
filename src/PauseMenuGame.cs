/*
 * Toggles a pause menu panel from the Escape key or a touch, and exposes the paused state through
 * the static pauseGame flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PauseMenuGame : MonoBehaviour
{

    public GameObject panelMenu;

    public static bool pauseGame;

    // Use this for initialization
    void Start()
    {
        // Reset here because a static field keeps its value across scene loads.
        pauseGame = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PauseGame();
        }
    }

    public void TouchPauseGame()
    {
        // The touch path toggles after 0.2 seconds; Escape toggles at once.
        Invoke("PauseGame", 0.2f);
    }
    
    void PauseGame()
    {
        if (!pauseGame)
        {
            pauseGame = true;
            panelMenu.SetActive(true);
        }
        else
        {
            pauseGame = false;
            panelMenu.SetActive(false);
        }
    }
}
