using UnityEngine;

public class LabScript : MonoBehaviour
{
    public PotCookLab potCheckHave;
    public Sprite[] spriteLab = new Sprite[2];
    private CoreGameManager coreGame;
    private CoreTutorialSomtum coreTutorial;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Pot cooking values below 2 show the first sprite and higher values the second.
        if (potCheckHave.cooking < 2)
        {
            GetComponent<SpriteRenderer>().sprite = spriteLab[0];
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = spriteLab[1];
        }

    }
}
