/*
 * Handles the banana topping for roti. Once hasBanana and chopBanana are both set, Update plays a
 * 2 s chop animation, then shows the chopped sprite and allows dragging. The triggers remember the
 * overlapping object named RotiDrag and mark it placeable if it has no banana and stateRoti is
 * above zero; releasing over it gives the roti its banana.
 */
using UnityEngine;

public class RotiBanana : MonoBehaviour {

    public RotiDrag roti;

    private SpriteRenderer bananaChopSpRenderer;
    private Animator anim;
    /// <summary>
    /// Fixed local home position that the banana returns to on every release.
    /// </summary>
    private Vector2 startVector = new Vector2(0.2f, -3f);

    public bool hasBanana, chopBanana;
    private bool canDrag;
    public bool canPlaceRoti;
    public float delayChopBanana;

    void Start()
    {
        hasBanana = false;
        chopBanana = false;
        canDrag = false;
        canPlaceRoti = false;
        delayChopBanana = 2f;

        bananaChopSpRenderer = transform.GetChild(0).transform.GetComponent<SpriteRenderer>();
        bananaChopSpRenderer.enabled = false;
        anim = this.GetComponent<Animator>();
        anim.SetInteger("State", 0);
    }

    void Update()
    {
        if (hasBanana == true && chopBanana == true)
        {
            // Animator State 1 is held while the 2 s timer runs; at zero the timer resets to 2 for
            // the next banana and State goes back to 0.
            if(delayChopBanana > 0f)
            {
                delayChopBanana -= Time.deltaTime;
                anim.SetInteger("State", 1);
            }
            else
            {
                delayChopBanana = 2f;
                chopBanana = false;
                canDrag= true;
                bananaChopSpRenderer.enabled = true;
                anim.SetInteger("State", 0);
            }
        }
    }

    void OnMouseDrag()
    {
        if (canDrag == true)
        {
            this.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        }
    }

    void OnMouseUp()
    {
        if (canDrag == true)
        {
            this.transform.localPosition = startVector;
            // Only a successful drop clears hasBanana and hides the chopped piece; roti and
            // canPlaceRoti stay set until the trigger exits.
            if (canPlaceRoti == true && roti != null)
            {
                hasBanana = false;
                canDrag = false;
                bananaChopSpRenderer.enabled = false;
                roti.hasBanana = true;
                roti.FillBanana();
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // roti is held from the first overlap even if it is not yet eligible, and Stay does not
        // recheck it while it is set.
        if (other.gameObject.name == "RotiDrag" && roti == null)
        {
            roti = other.gameObject.GetComponent<RotiDrag>();
            if (roti.hasBanana == false && roti.stateRoti > 0)
            {
                canPlaceRoti = true;
            }
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.name == "RotiDrag" && roti == null)
        {
            roti = other.gameObject.GetComponent<RotiDrag>();
            if (roti.hasBanana == false && roti.stateRoti > 0)
            {
                canPlaceRoti = true;
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        // Exit clears the link so that a drop elsewhere does nothing.
        if (other.gameObject.name == "RotiDrag" && roti != null)
        {
            roti = null;
            canPlaceRoti = false;
        }
    }

}
