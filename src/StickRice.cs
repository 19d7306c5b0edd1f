using UnityEngine;

/// <summary>
/// Holds a placement flag and a buyer reference only; it has no logic.
/// </summary>
public class StickRice : MonoBehaviour
{
    public bool canPlace;
    public BuyerSomtum buyers;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
