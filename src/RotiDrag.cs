/*
 * Holds one roti's cooking state and toppings. SetSpriteRoti sets stateRoti, the body sprite and
 * the scale; state 3 makes the roti draggable and switches the egg and banana toppings to their
 * finished sprites. Dragging lifts the roti out of rotiPan, and releasing it over the mix tray
 * hands it to RotiMixTray.CreateRoti and then resets everything for the next roti.
 */
using UnityEngine;
using System.Collections;

public class RotiDrag : MonoBehaviour {

    public bool hasEgg, hasBanana;
    public int stateRoti;
    /// <summary>
    /// canPlaceMixTray is not set in this class; it is only read on release.
    /// </summary>
    public bool candrag, draging, canPlaceMixTray;

    public Sprite[] rotiDragSP;
    private SpriteRenderer rotiRenderer;
    public Sprite[] toppingSP;
    /// <summary>
    /// Index 0 renders the egg topping and index 1 the banana.
    /// </summary>
    SpriteRenderer[] toppingRenderer;
    private Vector2 startVector = new Vector2(0f, 0f);

    public RotiPan rotiPan;
    public RotiMixTray rotiMixTray;

    // Use this for initialization
    void Start()
    {   
        hasEgg = false;
        hasBanana = false;
        stateRoti = 0;
        candrag = false;
        draging = false;
        canPlaceMixTray = false;
        rotiRenderer = GetComponent<SpriteRenderer>();
        toppingRenderer = new SpriteRenderer[2];
        toppingRenderer[0] = this.transform.GetChild(0).GetComponent<SpriteRenderer>();
        toppingRenderer[1] = this.transform.GetChild(1).GetComponent<SpriteRenderer>();
        SetSpriteRoti(0);
        SetSpriteTopping(0, 0);
    }
	
	// Update is called once per frame
	void Update () {
    
    }

    // Move by Mouse Drag
    public void OnMouseDrag()
    {
        if (candrag == true)
        {
            // Every drag frame clears hasRotiInPan, and release sets it back.
            rotiPan.hasRotiInPan = false;
            this.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
            draging = true;
        }
    }
    public void OnMouseUp()
    {
        if (candrag == true)
        {
            rotiPan.hasRotiInPan = true;
            this.transform.localPosition = startVector;
            draging = false;
            // A drop on the mix tray ends with ResetRoti, which clears hasRotiInPan again and
            // restores the pan's 8 s fry delay.
            if (canPlaceMixTray == true)
            {
                rotiMixTray.CreateRoti();
                canPlaceMixTray = false;
                ResetRoti();
            }
        }
    }

    public void SetSpriteRoti(int noSprite)
    {
        stateRoti = noSprite;
        rotiRenderer.sprite = rotiDragSP[noSprite];
        // Scale is 0.75 for state 1 and 0.5 for every other state.
        switch (noSprite)
        {
            case 1:
                this.transform.localScale = new Vector2(0.75f, 0.75f);
                break;
            case 3:
                this.transform.localScale = new Vector2(0.5f, 0.5f);
                candrag = true;
                // Toppings added before cooking finished switch to their cooked look: the egg to
                // index 2 and the banana to index 4.
                if(hasEgg == true)
                {
                    toppingRenderer[0].sprite = toppingSP[2];
                }
                if(hasBanana == true)
                {
                    toppingRenderer[1].sprite = toppingSP[4];
                }
                break;
            default:
                this.transform.localScale = new Vector2(0.5f, 0.5f);
                break;
        }
    }

    public void SetSpriteTopping(int noSprite, int noSprite2)
    {
        toppingRenderer[0].sprite = toppingSP[noSprite];
        toppingRenderer[1].sprite = toppingSP[noSprite2];
    }

    public void FillEgg()
    {
        StartCoroutine(EggCoroutine());
    }

    /// <summary>
    /// Shows egg sprite 1 for one second, then sprite 2.
    /// </summary>
    IEnumerator EggCoroutine()
    {
        toppingRenderer[0].sprite = toppingSP[1];
        yield return new WaitForSeconds(1f);
        toppingRenderer[0].sprite = toppingSP[2];
    }

    public void FillBanana()
    {
        toppingRenderer[1].sprite = toppingSP[3];
    }

    /// <summary>
    /// Sprite index 0 is the starting look for the body and both toppings.
    /// </summary>
    void ResetRoti()
    {
        rotiRenderer.sprite = rotiDragSP[0];
        toppingRenderer[0].sprite = toppingSP[0];
        toppingRenderer[1].sprite = toppingSP[0];
        hasEgg = false;
        hasBanana = false;
        stateRoti = 0;
        candrag = false;
        draging = false;
        canPlaceMixTray = false;
        rotiPan.hasRotiInPan = false;
        rotiPan.delayFryRoti = 8f;
        this.transform.localPosition = startVector;
    }
}
