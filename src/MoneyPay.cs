/*
 * Makes a clickable money drop. A click adds moneyInt to the stage money (or, when gold is set, to
 * the stage gold), adds xpInt to the "Exp" value in PlayerPrefs, and tells the linked buyer to
 * check its reset. The child sprite then floats up and fades. ResetMove restores the drop after
 * 0.5 s for normal money or 1.5 s for gold. The Commant methods switch the shown sprite, and two
 * of these calls raise CoreTutorialSomtum.countTutorial for the level 1 and level 8 tutorials.
 */
using UnityEngine;

public class MoneyPay : MonoBehaviour
{
    public bool gold;
    public int moneyInt;
    public int xpInt;
    public int stageMoney;
    int animMoney;
    public BuyerSomtum buyerSomtum;
    Vector2 StartPosition;
    int xpCurrent;

    public SpriteRenderer spM;
    Color fade;
    public Sprite[] spriteMoney = new Sprite[3];
    public Sprite[] spriteXp = new Sprite[2];

    CoreGameManager coreGame;
    CoreTutorialSomtum coreTutorial;
    /// <summary>
    /// Per-drop flag, set to 1 after this drop first advances the level 1 tutorial. ResetMove does
    /// not clear it.
    /// </summary>
    int countTutorial;

    public AudioClip MoneyCollect_Audio;

    void Start()
    {
        StartPosition = transform.position;

        spM = transform.GetChild(0).GetComponent<SpriteRenderer>();
        fade = new Color(1, 1, 1, 0);

        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
    }

    void Update()
    {
        switch (animMoney)
        {
            case 1:
                spM.transform.localPosition += Vector3.up * 18 * Time.deltaTime;
                // Lerps toward alpha 0 at 5 × deltaTime each frame. At 60 fps, alpha drops about
                // 8% of what remains per frame.
                spM.color = Color.Lerp(spM.color, fade, 5 * Time.deltaTime);
                break;
        }
    }

    void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // The animMoney state makes a drop collectable once. It stays non-zero until ResetMove puts
            // it back to 0, so clicks during the animation are ignored.
            switch (animMoney)
            {
                case 0:
                   if (gold == false)
                   {
                        CoreGameManager.moneyTotalInStage += moneyInt;
                        animMoney = 1;
                        xpCurrent = PlayerPrefs.GetInt("Exp");
                        xpCurrent += xpInt;
                        PlayerPrefs.SetInt("Exp", xpCurrent);
                        stageMoney = 1;
                        buyerSomtum.CheckResetBuyer();
                        Invoke("ResetMove", 0.5f);
                   }
                   else
                   {
                        CoreGameManager.goldTotalInStage += moneyInt;
                        // State 2 matches no case in Update, so the gold or XP sprite stays still
                        // for 1 s. AnimDealay then switches it to the float-and-fade state.
                        animMoney = 2;

                        // A gold drop with moneyInt 0 shows an XP sprite instead of gold.
                        if (moneyInt > 0)
                        {
                            CommantSpriteGold();
                            Invoke("AnimDealay", 1f);
                        }
                        else
                        {
                            CommantSpriteXp();
                            Invoke("AnimDealay", 1f);
                        }

                        xpCurrent = PlayerPrefs.GetInt("Exp");
                        xpCurrent += xpInt;
                        PlayerPrefs.SetInt("Exp", xpCurrent);
                        stageMoney = 1;
                        buyerSomtum.CheckResetBuyer();
                        Invoke("ResetMove", 1.5f);
                   }
                   break;
            }
        
            // The sound plays on every unpaused click, including clicks during the animation.
            SomtumSoundManager.Instance.PlaysoundFX(MoneyCollect_Audio, 4f);

            // On the level 1 tutorial's step 16, the first collect from this drop moves the
            // tutorial to step 17.
            if (coreGame.tutorial && coreGame.level == 1 && coreTutorial.countTutorial == 16 && !coreGame.endGame)
            {
                if (countTutorial == 0)
                {
                    coreTutorial.countTutorial++;
                    countTutorial = 1;
                }
            }
        }
    }

    void AnimDealay()
    {
        animMoney = 1;
    }

    public void CommantSpriteMoney()
    {
        // Clears any offset that CommantSpriteGift set on the collider.
        GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
        spM.sprite = spriteMoney[1];
    }

    public void CommantSpriteGold()
    {
        spM.sprite = spriteMoney[2];
        spM.transform.localPosition = new Vector3(0, 0, 0);
    }

    public void CommantSpriteGift()
    {
        // The gift raises the collider and sprite by 1 unit and scales the sprite by 1.5;
        // ResetMove undoes all three. During step 2 of the level 8 tutorial, showing a gift
        // advances that tutorial to step 3.
        GetComponent<BoxCollider2D>().offset = new Vector2(0, 1);
        spM.sprite = spriteMoney[0];
        spM.transform.localPosition = new Vector3(0, 1, 0);
        spM.transform.localScale = new Vector3(1.5f, 1.5f, 1);

        if (coreGame.tutorial && coreGame.level == 8 && coreTutorial.countTutorial == 2)
        {
            coreTutorial.countTutorial++;
        }
    }

    public void CommantSpriteXp()
    {
        spM.transform.localScale = new Vector3(1, 1, 1);

        // Exactly 5 XP uses spriteXp[0]; any other amount uses spriteXp[1].
        if (xpInt == 5)
        {
            spM.sprite = spriteXp[0];
        }
        else
        {
            spM.sprite = spriteXp[1];
        }

        spM.transform.localPosition = new Vector3(0, 0, 0);
    }

    void ResetMove()
    {
        // Returns to state 0 so the next click pays out again. Position, collider offset, scale
        // and alpha are restored, but the sprite is left as it is.
        animMoney = 0;
        gameObject.transform.position = StartPosition;
        GetComponent<BoxCollider2D>().offset = new Vector2(0, 0);
        spM.transform.localPosition = new Vector3(0, 0, 0);
        spM.transform.localScale = new Vector3(1, 1, 1);
        spM.color = new Color(1, 1, 1, 1);
    }
}
