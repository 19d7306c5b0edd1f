/*
 * Runs a water flask that hands out a limited number of glasses and refills them after a
 * countdown. Start reads the saved flask level to set the capacity, the refill delay and the
 * sprite. Dragging a glass onto a buyer that accepts it serves item 4 and uses up one glass. While
 * PauseMenuGame.pauseGame is set, the refill timer and all input stop.
 */
using UnityEngine;
using System.Collections;

public class FlaskWaterCurryRice : MonoBehaviour {
	public int noGlassWater = 1;
	/// <summary>
	/// The first refill uses this inspector value. Later refills use SetDelayCanPlus for the
	/// current level.
	/// </summary>
	public float delayCanPlus = 5;

	public GameObject waterPrefeb;
	private GameObject waterCreate;

    private int SetUpNoGlassWater;
    private float SetDelayCanPlus;

    public Sprite[] flaskSP = new Sprite[4];
    private SpriteRenderer sp;
    private int level;

    void Start () {
		sp = GetComponent<SpriteRenderer> ();

        level = PlayerPrefs.GetInt("LevelWaterCurryRice");

        // Levels 0 to 2 give one glass with a 10, 7 or 5 second refill. Level 3 gives two glasses
        // with a 5 second refill.
        switch (level)
        {
            case 0:
                SetUpNoGlassWater = 1;
                SetDelayCanPlus = 10;
                noGlassWater = SetUpNoGlassWater;
                break;

            case 1:
                SetUpNoGlassWater = 1;
                SetDelayCanPlus = 7;
                noGlassWater = SetUpNoGlassWater;
                break;

            case 2:
                SetUpNoGlassWater = 1;
                SetDelayCanPlus = 5;
                noGlassWater = SetUpNoGlassWater;
                break;

            case 3:
                SetUpNoGlassWater = 2;
                SetDelayCanPlus = 5;
                noGlassWater = SetUpNoGlassWater;
                break;


        }
    }
	
	void Update () {
        sp.sprite = flaskSP[level];

        if (!PauseMenuGame.pauseGame)
        {

            // The countdown runs only once the flask is empty, and then restores the full level
            // capacity in one step.
            if (noGlassWater <= 0)
            {
                if (delayCanPlus > 0)
                {
                    delayCanPlus -= Time.deltaTime;
                }

                if (delayCanPlus <= 0)
                {
                    noGlassWater = SetUpNoGlassWater;
                    delayCanPlus = SetDelayCanPlus;

                }
            }
        }
    }

	void OnMouseDown () {
        if (!PauseMenuGame.pauseGame)
        {
            // Only one dragged glass can exist at a time.
            if (noGlassWater > 0 && waterCreate == null)
            {
                waterCreate = Instantiate(waterPrefeb, transform.position, Quaternion.identity) as GameObject;

            }
        }
	}

	void OnMouseDrag () {
        if (!PauseMenuGame.pauseGame)
        {

            if (noGlassWater > 0 && waterCreate != null)
            {

                Vector2 mousePos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                                                Camera.main.ScreenToWorldPoint(Input.mousePosition).y);

                waterCreate.transform.position = mousePos;
            }
        }
	}

	void OnMouseUp() {
        if (!PauseMenuGame.pauseGame)
        {
            if (noGlassWater > 0 && waterCreate != null)
            {

                // Whether the glass was placed or dropped elsewhere, it is destroyed, but a glass
                // is only used up on a successful placement.
                if (waterCreate.GetComponent<GlassWaterCurryRice>().canPlace)
                {
                    waterCreate.GetComponent<GlassWaterCurryRice>().buyers.PlaceFood(4);
                    noGlassWater--;
                    DestroyStickRice();

                }
                else
                {
                    DestroyStickRice();

                }

            }
        }
	}

	void DestroyStickRice () {
		waterCreate.transform.position = transform.position;
		Destroy(waterCreate);
	}

	public void CallBring () {
		StartCoroutine("Bring");
	}

	/// <summary>
	/// The sprite blinks off and on three times after a 2.6 second wait, so the sequence ends about
	/// 5.6 seconds after it starts.
	/// </summary>
	IEnumerator Bring() {

		yield return new WaitForSeconds(2.6f);
		sp.enabled = false;
		yield return new WaitForSeconds(0.5f);
		sp.enabled = true;
		yield return new WaitForSeconds(0.5f);
		sp.enabled = false;
		yield return new WaitForSeconds(0.5f);
		sp.enabled = true;
		yield return new WaitForSeconds(0.5f);
		sp.enabled = false;
		yield return new WaitForSeconds(0.5f);
		sp.enabled = true;
		yield return null;
	}

}
