/*
 * Spawns a cone under the pointer on click, drags it, and on release seats it on a free shelf, on
 * a machine slot, or destroys it. Shelf placement is checked before machine placement. A machine
 * placement also hands the cone to one of three MachineIcecream entries, chosen by the name of the
 * slot it touched. The storage's level, 0 to 3, picks its sprite and is copied into each cone.
 */
using UnityEngine;



public class StorageConeIcecream : MonoBehaviour
{
    public GameObject ConePrefab;
    private GameObject coneCreate;
    public Transform ParentPanelGame;
    public Sprite[] StorageConeSP;
    private SpriteRenderer sp;
    private int level;
    /// <summary>
    /// Indexed 0, 1 and 2 by slot name in OnMouseUp, so at least three entries are needed.
    /// </summary>
    public MachineIcecream[] machineIcecream;
    private void Start()
    {
        sp = GetComponent<SpriteRenderer>();
        level = 0;
        sp.sprite = StorageConeSP[level];
    }
    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            coneCreate = Instantiate(ConePrefab, transform.position, Quaternion.identity);
            coneCreate.transform.SetParent(ParentPanelGame);
            coneCreate.transform.localScale = new Vector2(0.4f, 0.4f);
            coneCreate.GetComponent<ConeIcecreamDrag>().levelCone = level;
        }
    }
    private void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            coneCreate.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
            coneCreate.GetComponent<ConeIcecreamDrag>().draging = true;
        }
    }
    private void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (coneCreate.GetComponent<ConeIcecreamDrag>().canPlaceShelf)
            {
                coneCreate.GetComponent<ConeIcecreamDrag>().OnShelf = true;
                coneCreate.GetComponent<ConeIcecreamDrag>().canPlaceShelf = false;
                // Snaps the cone to its startPos in ParentPanelGame's local space after the drag
                // left it at the pointer.
                coneCreate.transform.localPosition = coneCreate.GetComponent<ConeIcecreamDrag>().startPos;
                coneCreate.GetComponent<ConeIcecreamDrag>().CollisionObject.GetComponent<IcecreamShelf>().HaveIcecreamOnShelf = true;
                coneCreate.GetComponent<ConeIcecreamDrag>().CollisionObject.GetComponent<BoxCollider2D>().enabled = false;
            }
            else if (coneCreate.GetComponent<ConeIcecreamDrag>().canPlaceMachine)
            {
                coneCreate.GetComponent<ConeIcecreamDrag>().OnMachine = true;
                coneCreate.GetComponent<ConeIcecreamDrag>().canPlaceMachine = false;
                coneCreate.transform.localPosition = coneCreate.GetComponent<ConeIcecreamDrag>().startPos;
                // Slot names map to machines: vanilla to 0, chocolate to 1, mix to 2. A slot with
                // any other name is still marked occupied below, but no machine receives the cone.
                if(coneCreate.GetComponent<ConeIcecreamDrag>().CollisionObject.transform.name=="IcecreamMachineVanillaShelf")
                {
                    machineIcecream[0].coneicecream = coneCreate.GetComponent<ConeIcecreamDrag>();
                }
                else if (coneCreate.GetComponent<ConeIcecreamDrag>().CollisionObject.transform.name == "IcecreamMachineChocolateShelf")
                {
                    machineIcecream[1].coneicecream = coneCreate.GetComponent<ConeIcecreamDrag>();
                }
                else if (coneCreate.GetComponent<ConeIcecreamDrag>().CollisionObject.transform.name == "IcecreamMachineMixShelf")
                {
                    machineIcecream[2].coneicecream = coneCreate.GetComponent<ConeIcecreamDrag>();
                }
                coneCreate.GetComponent<ConeIcecreamDrag>().CollisionObject.GetComponent<IcecreamShelf>().HaveIcecreamOnShelf = true;
                // Disabling the slot's collider stops it raising trigger contacts, so no other
                // item can be seated there.
                coneCreate.GetComponent<ConeIcecreamDrag>().CollisionObject.GetComponent<BoxCollider2D>().enabled = false;
            }
            else
            {
                Destroy(coneCreate);
            }
        }
    }
    public void UpLevelStorageCone()
    {
        // Level stops at 3, so StorageConeSP needs at least four sprites.
        if (level < 3)
        {
            level = level + 1;
            sp.sprite = StorageConeSP[level];
        }
    }

}
