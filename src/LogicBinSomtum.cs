/*
 * Controls a bin object. Start picks its body and lid sprites by level band, and
 * ScalePlus/ScaleReduce change its size and the Animator's Open flag. CallMinusMoney deducts
 * moneyMinus from the stage total and shows a rising "-amount" label for 0.2 s. Update moves the
 * label and pushes the open flag to the Animator only while the game is unpaused.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LogicBinSomtum : MonoBehaviour
{
    public float scalePlusFloat;
    Vector2 scalePlus;
    Vector2 scaleOrigin;

    public Text showMoneyMinus;
    public int moneyMinus;
    Vector2 startTextTransform;
    int stageMove;

    Animator anim;
    bool open;

    CoreGameManager coreGame;

    public Sprite[] binSp = new Sprite[3];
    public Sprite[] binCoverSp = new Sprite[3];

    SpriteRenderer[] spBin = new SpriteRenderer[2];

    public AudioClip Trash_Audio;

    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();

        scalePlus = new Vector2(transform.localScale.x * scalePlusFloat, transform.localScale.y * scalePlusFloat);
        scaleOrigin = new Vector2(transform.localScale.x, transform.localScale.y);

        startTextTransform = showMoneyMinus.transform.localPosition;
        anim = GetComponent<Animator>();
        showMoneyMinus.text = " ";

        spBin[0] = GetComponent<SpriteRenderer>();

        int k = 0;

        // Only the first child's SpriteRenderer is kept, as the lid. The bin needs at least one
        // child with a SpriteRenderer, or spBin[1] stays null.
        foreach (Transform c in transform)
        {
            if (k == 0)
            {
                spBin[1] = c.GetComponent<SpriteRenderer>();
                k++;
            }
        }

        // Bands: below 15 uses index 0, 15 to 24 uses index 1, and 25 and above uses index 2. For
        // example, level 20 shows binSp[1].
        if (coreGame.level < 15)
        {
            spBin[0].sprite = binSp[0];
            spBin[1].sprite = binCoverSp[0];
        }
        else if (coreGame.level >= 15 && coreGame.level < 25)
        {
            spBin[0].sprite = binSp[1];
            spBin[1].sprite = binCoverSp[1];
        }
        else if (coreGame.level >= 25)
        {
            spBin[0].sprite = binSp[2];
            spBin[1].sprite = binCoverSp[2];
        }
    }

    void Update()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (stageMove == 1)
            {
                showMoneyMinus.transform.position += Vector3.up * 6 * Time.deltaTime;
            }

            anim.SetBool("Open", open);
        }
    }

    public void ScalePlus()
    {
        transform.localScale = scalePlus;
        open = true;
    }

    public void ScaleReduce()
    {
        transform.localScale = scaleOrigin;
        open = false;
    }

    public void CallMinusMoney()
    {
        // Stopping by name first restarts the label when a previous one is still running.
        // StopCoroutine by string only affects coroutines started by string.
        StopCoroutine("MinusMoney");
        StartCoroutine("MinusMoney");
        SomtumSoundManager.Instance.PlaysoundFX(Trash_Audio, 2f);
    }

    IEnumerator MinusMoney()
    {
        showMoneyMinus.text = " ";
        showMoneyMinus.text = "-" + moneyMinus.ToString();
        stageMove = 0;
        showMoneyMinus.transform.localPosition = startTextTransform;
        stageMove = 1;
        // The deduction is applied at once. moneyMinus is cleared 0.2 s later, so a later call
        // deducts 0 unless the value is set again first.
        CoreGameManager.moneyTotalInStage -= moneyMinus;
        yield return new WaitForSeconds(0.2f);
        stageMove = 0;
        showMoneyMinus.text = " ";
        moneyMinus = 0;
        showMoneyMinus.transform.localPosition = startTextTransform;
        yield return null;
    }
}
