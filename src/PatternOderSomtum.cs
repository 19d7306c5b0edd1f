using UnityEngine;

/// <summary>
/// What a Somtum customer orders from level 2 on (level 1 orders papaya salad only, in
/// BuyerSomtum). PatternTwo, PatternTree and PatternFour fill noFood and order from the foods that
/// foodType 2, 3 and 4 unlock: 1 somtum, 2 sticky rice, 3 chicken, 4 laab.
/// </summary>
public class PatternOderSomtum : MonoBehaviour
{
    public CoreGameManager coreGame;
    public int noFood;
    public int[] order = new int[4];

    void Start()
    {
        coreGame = GameObject.Find("CounterCoreGame").GetComponent<CoreGameManager>();
    }

    public void PatternTwo()
    {
        Pattern(2);
    }

    public void PatternTree()
    {
        Pattern(3);
    }

    public void PatternFour()
    {
        Pattern(4);
    }

    /// <summary>
    /// The first customer of a stage orders one dish: on the level that brings in a food (sticky
    /// rice 2, chicken 6, laab 20) that food, elsewhere a papaya salad. Later customers order 1 to
    /// numberFoodlimit dishes drawn from the first foods foods; a food whose stage limit (max*
    /// against current*, which BuyerSomtum counts up) is used up gives way to papaya salad.
    /// </summary>
    void Pattern(int foods)
    {
        if (coreGame.numBerBuyers <= 1)
        {
            noFood = 1;
            order = new int[noFood];
            switch (coreGame.level)
            {
                case 2:
                    order[0] = 2;
                    break;
                case 6:
                    order[0] = 3;
                    break;
                case 20:
                    order[0] = 4;
                    break;
                default:
                    order[0] = 1;
                    break;
            }
            return;
        }

        int[] left = new int[5];
        left[1] = coreGame.maxSomtum - coreGame.currentSomtum;
        left[2] = coreGame.maxStickRice - coreGame.currentStickRice;
        left[3] = coreGame.maxChicken - coreGame.currentChicken;
        left[4] = coreGame.maxLab - coreGame.currentLab;

        noFood = Random.Range(1, coreGame.numberFoodlimit + 1);
        order = new int[noFood];
        for (int i = 0; i < noFood; i++)
        {
            int food = Random.Range(1, foods + 1);
            if (left[food] <= 0)
            {
                food = 1;
            }
            left[food]--;
            order[i] = food;
        }
        // Papaya salad first, as BuyerSomtum sorts its copy of the order.
        System.Array.Sort(order);
    }
}
