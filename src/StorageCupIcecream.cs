/*
 * Spawns a cup under the pointer when the storage is clicked, drags it, and on release seats it on
 * a free shelf or destroys it. The storage's level, 0 to 3, sets its sprite and is copied to each
 * cup.
 */
using UnityEngine;



public class StorageCupIcecream : MonoBehaviour
{
    public GameObject cupPrefab;
    private GameObject cupCreate;
    public Transform ParentPanelGame;
    public Sprite[] StorageCupSP;
    private SpriteRenderer sp;
    private int level;
    private void Start()
    {
        sp = GetComponent<SpriteRenderer>();
        level = 0;
        sp.sprite = StorageCupSP[level];
    }
    private void OnMouseDown()
    {
        if (!PauseMenuGame.pauseGame)
        {
            // With the default SetParent the cup keeps its world position on the storage, then
            // takes a 0.5 scale relative to ParentPanelGame.
            cupCreate = Instantiate(cupPrefab, transform.position, Quaternion.identity);
            cupCreate.transform.SetParent(ParentPanelGame);
            cupCreate.transform.localScale = new Vector2(0.5f, 0.5f);
            cupCreate.GetComponent<CupIcecreamDrag>().levelCup = level;
        }
    }
    private void OnMouseDrag()
    {
        if (!PauseMenuGame.pauseGame)
        {
            cupCreate.transform.position = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
                Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
            cupCreate.GetComponent<CupIcecreamDrag>().draging = true;
        }
    }
    private void OnMouseUp()
    {
        if (!PauseMenuGame.pauseGame)
        {
            if (cupCreate.GetComponent<CupIcecreamDrag>().canPlaceShelf)
            {
                cupCreate.GetComponent<CupIcecreamDrag>().OnShelf = true;
                cupCreate.GetComponent<CupIcecreamDrag>().canPlaceShelf = false;
                cupCreate.transform.localPosition = cupCreate.GetComponent<CupIcecreamDrag>().startPos;
                // Marks the shelf occupied and turns off its BoxCollider2D so it no longer raises
                // trigger contacts for other items.
                cupCreate.GetComponent<CupIcecreamDrag>().CollisionObject.GetComponent<IcecreamShelf>().HaveIcecreamOnShelf = true;
                cupCreate.GetComponent<CupIcecreamDrag>().CollisionObject.GetComponent<BoxCollider2D>().enabled = false;
            }
            else
            {
                Destroy(cupCreate);
            }
        }
    }
    public void UpLevelStorageCup()
    {
        // Level stops at 3, so StorageCupSP needs at least four sprites.
        if (level < 3)
        {
            level = level + 1;
            sp.sprite = StorageCupSP[level];
        }
    }
}
