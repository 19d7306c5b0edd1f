using UnityEngine;

// Placeholder with the members BuyerSomtum uses; its issue writes the grilled chicken.
public class Chicken : MonoBehaviour
{
    public int state;
    public bool canPlaceBuyer;
    public BuyerSomtum buyers;
}
