/*
 * Drives one kanom buang on the pan. While it sits on the pan, a timer counts down, and depending
 * on which toppings have been added it swaps the powder, cream and foy thong sprites and sets
 * stateKanomBuang. Storage clickers call FillCream and the foy thong fill methods, which take
 * effect only while that topping is still empty. KanomBuangPan hands each piece its pan and
 * positionpan when it is spawned. Dragging is allowed once stateKanomBuang is above zero.
 * KanomBuangTray raises CanPlaceTray for a state 1 piece, and on release the piece moves to the
 * tray and gives its slot back to the pan.
 */
using UnityEngine;

public class KanomBuangDrag : MonoBehaviour
{

    /// <summary>
    /// OnPan gates the cooking timer in Update, OnTray keeps a released piece from going back to
    /// the pan, and CanPlaceTray is written by KanomBuangTray.
    /// </summary>
    public bool OnPan, OnTray, CanPlaceTray;
    public float delayKanomBuang;
    /// <summary>
    /// stateKanomBuang is 0 while raw, 1 while it is ready for a tray, and 2 when finished without
    /// both toppings or left past the tray window; the type fields index their sprite arrays;
    /// positionpan is the pan slot this piece holds.
    /// </summary>
    public int stateKanomBuang, typeCream, typeFoyThong, typeVegetable, positionpan;

    private bool draging;
    private SpriteRenderer PowderRenderer;
    public Sprite[] PowderSprite;
    private SpriteRenderer CreamRenderer;
    private Transform CreamTrans;
    public Sprite[] CreamSprite;
    private SpriteRenderer FoyThongRenderer;
    private Transform FoyThongTrans;
    public Sprite[] FoyThongSprite;
    private SpriteRenderer VegetableRenderer;
    public Sprite[] VegetableSprite;
    /// <summary>
    /// Home position that every release snaps back to; it is replaced by the tray spot once the
    /// piece is placed.
    /// </summary>
    private Vector3 startVector;

    public Transform Tray;
    public KanomBuangPan pan;

    // Use this for initialization
    void Start()
    {
        OnPan = true;
        OnTray = false;
        draging = false;
        // Cooking time in seconds, counted from spawn rather than from when the toppings are
        // added.
        delayKanomBuang = 7f;
        startVector = transform.localPosition;
        stateKanomBuang = 0;
        typeCream = 0;
        typeFoyThong = 0;
        typeVegetable = 0;
        PowderRenderer = GetComponent<SpriteRenderer>();
        // Children 0, 1 and 2 must be the cream, foy thong and vegetable layers, in that order.
        CreamRenderer = this.transform.GetChild(0).transform.GetComponent<SpriteRenderer>();
        CreamTrans = this.transform.GetChild(0).transform;
        FoyThongRenderer = this.transform.GetChild(1).transform.GetComponent<SpriteRenderer>();
        FoyThongTrans = this.transform.GetChild(1).transform;
        VegetableRenderer = this.transform.GetChild(2).transform.GetComponent<SpriteRenderer>();
        PowderRenderer.sprite = PowderSprite[stateKanomBuang];
        CreamRenderer.sprite = CreamSprite[typeCream];
        FoyThongRenderer.sprite = FoyThongSprite[typeFoyThong];
        VegetableRenderer.sprite = VegetableSprite[typeVegetable];
    }

    // Update is called once per frame
    void Update()
    {
        if (OnPan == true)
        {
            // Plain batter: once the 7 s timer runs out it shows powder sprite 1 with state 2,
            // which allows dragging but is refused by the tray.
            if (typeCream == 0 && typeFoyThong == 0)
            {
                if (delayKanomBuang > 0f)
                {
                    delayKanomBuang -= Time.deltaTime;
                }
                else
                {
                    if (PowderRenderer.sprite != PowderSprite[1])
                    {
                        stateKanomBuang = 2;
                        PowderRenderer.sprite = PowderSprite[1];
                    }
                }
            }
            else if (typeCream == 1 && typeFoyThong == 0)
            {
                // Cream only: the same timer applies, and then both the powder and the cream
                // (index 2) switch to their finished sprites.
                if (delayKanomBuang > 0f)
                {
                    delayKanomBuang -= Time.deltaTime;
                }
                else
                {
                    if (PowderRenderer.sprite != PowderSprite[1])
                    {
                        stateKanomBuang = 2;
                        PowderRenderer.sprite = PowderSprite[1];
                    }
                    if (CreamRenderer.sprite != CreamSprite[2])
                    {
                        typeCream = 2;
                        CreamRenderer.sprite = CreamSprite[2];
                    }
                }
            }
            else if (typeCream >= 1 && typeFoyThong > 0)
            {
                // With cream and foy thong the timer runs on to -10, giving a 10 s window with
                // state 1 that the tray accepts; for example, a piece spawned at t=0 is tray-ready
                // from t=7 to t=17 and then moves to its final sprites with state 2.
                if (delayKanomBuang > -10f)
                {
                    delayKanomBuang -= Time.deltaTime;
                    // The sprite checks make these assignments run once per transition; the foy
                    // thong transform is still rewritten on every frame inside the window.
                    if (delayKanomBuang < 0f && delayKanomBuang > -10f)
                    {
                        if (PowderRenderer.sprite != PowderSprite[2])
                        {
                            stateKanomBuang = 1;
                            PowderRenderer.sprite = PowderSprite[2];
                        }
                        if (CreamRenderer.sprite != CreamSprite[3])
                        {
                            typeCream = 3;
                            CreamRenderer.sprite = CreamSprite[3];
                            CreamTrans.localPosition = new Vector2(0.05f, -0.03f);
                            CreamTrans.localScale = new Vector2(1.1f, 1.1f);
                        }
                        FoyThongTrans.localPosition = new Vector2(-0.02f, 0.17f);
                        FoyThongTrans.localScale = new Vector2(1.1f, 1.1f);
                    }
                }
                else
                {
                    // Past the window, powder and foy thong use sprite index 3 and cream uses
                    // index 4, with state 2 so that trays refuse the piece.
                    if (PowderRenderer.sprite != PowderSprite[3])
                    {
                        stateKanomBuang = 2;
                        PowderRenderer.sprite = PowderSprite[3];
                    }
                    if (CreamRenderer.sprite != CreamSprite[4])
                    {
                        typeCream = 4;
                        CreamRenderer.sprite = CreamSprite[4];
                    }
                    if (FoyThongRenderer.sprite != FoyThongSprite[3])
                    {
                        typeFoyThong = 3;
                        FoyThongRenderer.sprite = FoyThongSprite[3];
                    }
                }
            }
        }
    }

    public void FillCream()
    {
        // Only a piece with no cream yet takes cream, and the sprite check stops a repeat call
        // from resetting the transform.
        if (typeCream == 0)
        {
            if (CreamRenderer.sprite != CreamSprite[1])
            {
                typeCream = 1;
                CreamRenderer.sprite = CreamSprite[1];
                CreamTrans.localPosition = new Vector2(0.11f, -0.31f);
                CreamTrans.localScale = new Vector2(1f,1f);
            }
        }
    }

    public void FillSweatFoyThong()
    {
        // Sweet and salty fills share one slot: whichever runs first sets typeFoyThong to a
        // nonzero value and blocks the other.
        if (typeFoyThong == 0)
        {
            if (FoyThongRenderer.sprite != FoyThongSprite[1])
            {
                typeFoyThong = 1;
                FoyThongRenderer.sprite = FoyThongSprite[1];
                FoyThongTrans.localPosition = new Vector2(0.1f, -0.11f);
                FoyThongTrans.localScale = new Vector2(1f, 1f);
            }
        }
    }

    public void FillSaltyFoyThong()
    {
        if (typeFoyThong == 0)
        {
            if (FoyThongRenderer.sprite != FoyThongSprite[2])
            {
                typeFoyThong = 2;
                FoyThongRenderer.sprite = FoyThongSprite[2];
                FoyThongTrans.localPosition = new Vector2(0.1f, -0.11f);
                FoyThongTrans.localScale = new Vector2(1f, 1f);
            }
        }
    }

    void OnMouseDrag()
    {
        // Raw pieces (state 0) cannot be moved; dragging clears OnPan, which pauses the cooking
        // timer until release.
        if (stateKanomBuang > 0)
        {
            this.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
            draging = true;
            OnPan = false;
        }
    }

    void OnMouseUp()
    {
        if (stateKanomBuang > 0)
        {
            draging = false;
            // The piece always snaps home first, and a piece that is not on the tray resumes
            // cooking on the pan.
            this.transform.localPosition = startVector;
            if (OnTray == false)
            {
                OnPan = true;
            }
            // Placing the piece on the tray frees the pan: the count goes down, the slot is marked
            // free, and the entry is removed so storage clicks no longer reach it; the tray is
            // then marked occupied.
            if (CanPlaceTray == true)
            {
                OnPan = false;
                OnTray = true;
                pan.currentKanomBuang--;
                pan.availablePan[positionpan] = false;
                pan.kanombuangObj.Remove(this.gameObject.GetComponent<KanomBuangDrag>());
                Tray.GetComponent<KanomBuangTray>().HaveKanomBuangOnTray = true;
                // The tray spot, 0.2 above the tray's centre, becomes the new home so that later
                // drags return here.
                startVector = new Vector2(Tray.transform.position.x, Tray.transform.position.y + 0.2f);
                this.transform.localPosition = startVector;
                this.transform.localScale = new Vector2(0.2f, 0.2f);
                CanPlaceTray = false;
            }
        }
    }

}
