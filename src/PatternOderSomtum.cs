using UnityEngine;

// Placeholder with the members BuyerSomtum uses; its issue writes the orders.
public class PatternOderSomtum : MonoBehaviour
{
    public int noFood;
    public int[] order = new int[4];

    public void PatternTwo() { }
    public void PatternTree() { }
    public void PatternFour() { }
}
