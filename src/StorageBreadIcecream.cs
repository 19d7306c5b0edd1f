/*
 * Spawns a bread item under the pointer when this storage is clicked, drags it, and on release
 * either seats it on a free shelf or destroys it. The storage's level, 0 to 3, picks its sprite
 * and is copied to each new item.
 */
using UnityEngine;



public class StorageBreadIcecream : MonoBehaviour
{
    public GameObject breadPrefab;
    private GameObject breadCreate;
    public Transform ParentPanelGame;
    public Sprite[] StorageBreadSP;
    private SpriteRenderer sp;
    private int level;
    private void Start()
    {
        sp = GetComponent<SpriteRenderer>();
        level = 0;
        sp.sprite = StorageBreadSP[level];
    }
    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // SetParent keeps the world position, so the new item starts on the storage; the scale
            // is then set relative to ParentPanelGame.
            breadCreate = Instantiate(breadPrefab, transform.position, Quaternion.identity);
            breadCreate.transform.SetParent(ParentPanelGame);
            breadCreate.transform.localScale = new Vector2(0.3f, 0.3f);
            breadCreate.GetComponent<BreadIcecreamDrag>().levelBread = level;
        }
    }
    private void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            breadCreate.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
            breadCreate.GetComponent<BreadIcecreamDrag>().draging = true;
        }
    }
    private void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // canPlaceShelf and CollisionObject are read from the item's own drag script; placing
            // marks that shelf occupied and disables its BoxCollider2D so it stops raising trigger
            // contacts.
            if (breadCreate.GetComponent<BreadIcecreamDrag>().canPlaceShelf)
            {
                breadCreate.GetComponent<BreadIcecreamDrag>().OnShelf = true;
                breadCreate.GetComponent<BreadIcecreamDrag>().canPlaceShelf = false;
                breadCreate.transform.localPosition = breadCreate.GetComponent<BreadIcecreamDrag>().startPos;
                breadCreate.GetComponent<BreadIcecreamDrag>().CollisionObject.GetComponent<IcecreamShelf>().HaveIcecreamOnShelf = true;
                breadCreate.GetComponent<BreadIcecreamDrag>().CollisionObject.GetComponent<BoxCollider2D>().enabled = false;
            }
            else
            {
                Destroy(breadCreate);
            }
        }
    }
    public void UpLevelStorageBread()
    {
        // Level stops at 3, so StorageBreadSP needs at least four sprites; further calls do
        // nothing.
        if (level < 3)
        {
            level = level + 1;
            sp.sprite = StorageBreadSP[level];
        }
    }
}
