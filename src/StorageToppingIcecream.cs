/*
 * Creates a topping of the kind set by typeTopping when clicked, drags it under the pointer, and
 * on release gives that topping to the container its ToppingIcecreamDrag has locked onto. The
 * dragged topping is destroyed on every unpaused release, placed or not.
 */
using UnityEngine;



public class StorageToppingIcecream : MonoBehaviour
{
    public GameObject rainbowPrefab;
    public GameObject chocolatePrefab;
    public GameObject waferPrefab;
    private GameObject toppingCreate;
    private ToppingIcecreamDrag toppingScript;
    public Transform ParentPanelGame;

    /// <summary>
    /// 1, 2 and 3 pick the rainbow, chocolate and wafer prefabs; the same number is written to the
    /// container's typeTopping.
    /// </summary>
    public int typeTopping;
    void Start()
    {
    }
    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // Only 1, 2 and 3 create an object; with any other value the lines after the switch
            // work on whatever toppingCreate already holds.
            switch (typeTopping)
            {
                case 1:
                    toppingCreate = Instantiate(rainbowPrefab, transform.position, Quaternion.identity);
                    break;
                case 2:
                    toppingCreate = Instantiate(chocolatePrefab, transform.position, Quaternion.identity);
                    break;
                case 3:
                    toppingCreate = Instantiate(waferPrefab, transform.position, Quaternion.identity);
                    break;
            }
            toppingCreate.transform.SetParent(ParentPanelGame);
            // Cached so the drag and release handlers read the spawned topping's script without
            // looking it up each time.
            toppingScript = toppingCreate.GetComponent<ToppingIcecreamDrag>();
        }
    }
    private void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            toppingCreate.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
            toppingScript.draging = true;
        }
    }
    private void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (toppingScript.canPlace == true)
            {
                // Containers are tried in cone, cup, bread order, and only the first one held
                // receives the topping.
                if (toppingScript.coneIcecream != null)
                {
                    toppingScript.coneIcecream.hasTopping = true;
                    toppingScript.coneIcecream.typeTopping = typeTopping;
                    toppingScript.canPlace = false;
                    toppingScript.coneIcecream = null;
                }
                else if(toppingScript.cupIcecream != null)
                {
                    toppingScript.cupIcecream.hasTopping = true;
                    toppingScript.cupIcecream.typeTopping = typeTopping;
                    toppingScript.canPlace = false;
                    toppingScript.cupIcecream = null;
                }
                else if (toppingScript.breadIcecream != null)
                {
                    toppingScript.breadIcecream.hasTopping = true;
                    toppingScript.breadIcecream.typeTopping = typeTopping;
                    toppingScript.canPlace = false;
                    toppingScript.breadIcecream = null;
                }
                // Both references are dropped after destroying, so the next drag relies on a new
                // click creating a fresh topping.
                Destroy(toppingCreate);
                toppingScript = null;
            }
            else
            {
                Destroy(toppingCreate);
                toppingScript = null;
            }
        }
    }
}
