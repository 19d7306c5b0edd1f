using UnityEngine;

// Placeholder with the members BuyerCurryRice uses; its issue writes the orders.
public class PatternOderCurryRice : MonoBehaviour
{
    public int noFood;
    public int noTwoCrry;
    public int noEgg;
    public int[] order = new int[4];

    public void PatternOne() { }
}
