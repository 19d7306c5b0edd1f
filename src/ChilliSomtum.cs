/*
 * Attaches this chilli to a mortar. If the mortar's chilliNum is below CoreGameManager.maxChilli,
 * the chilli is stored in the first empty childChilli slot and moved to that slot's preset
 * position. The mortar then re-runs CheckCanPound. A sound plays, and at step 3 of level 1's
 * tutorial the tutorial step advances.
 */
using UnityEngine;

public class ChilliSomtum : MonoBehaviour
{
    public bool canPlaceMortar;
    public GameObject mortar;
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;
    public AudioClip CrocHotPepper_Audio;
    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
        coreTutorial = GameObject.Find("CounterCoreGame").GetComponent<CoreTutorialSomtum>();
    }
    void Update()
    {

    }

    public void PlaceChilliOnMortar()
    {
        if (mortar.GetComponent<MortarSomtum>().chilliNum < CoreGameManager.maxChilli)
        {
            Vector2 tempPosVec = new Vector2(0, 0);
            // Parenting comes before the position is set, so the positionVecChilli value is
            // applied as a local offset inside the mortar.
            transform.parent = mortar.transform;
            for (int i = 0; i < CoreGameManager.maxChilli; i++)
            {
                if (mortar.GetComponent<MortarSomtum>().childChilli[i] == null)
                {
                    mortar.GetComponent<MortarSomtum>().childChilli[i] = gameObject;
                    mortar.GetComponent<MortarSomtum>().chilliNum++;
                    tempPosVec = mortar.GetComponent<MortarSomtum>().positionVecChilli[i];

                    // Pushing i to the bound ends the scan at the first free slot, so one chilli
                    // fills exactly one slot.
                    i = CoreGameManager.maxChilli;
                }
            }
            transform.localPosition = tempPosVec;
            transform.localScale = new Vector2(1, 1);
            mortar.GetComponent<MortarSomtum>().CheckCanPound();

            SomtumSoundManager.Instance.PlaysoundFX(CrocHotPepper_Audio, 2);
            if ((coreGame.level == 1) && (!coreTutorial.canShowTutorialLv1) && (coreTutorial.stepTutorialLv1 == 3))
            {
                coreTutorial.canShowTutorialLv1 = true;
                coreTutorial.stepTutorialLv1++;

            }
        }
    }
}
