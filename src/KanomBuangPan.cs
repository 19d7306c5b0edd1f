/*
 * Spawns kanom buang pieces into slots on the pan and tracks which slots are taken. Start fixes
 * the level at 0, so the cap is one piece, and a coroutine records three child positions 0.2 s
 * later; CreateKanomBuang, called from StoragePowderKanomBuang, relies on those positions having
 * been read. Each spawned KanomBuangDrag gets a back reference and its slot index and is added to
 * kanombuangObj, which the storage clickers iterate and which the piece leaves when it moves to a
 * tray.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class KanomBuangPan : MonoBehaviour {

    public int levelPan;
    private SpriteRenderer SpRenderer;
    public Sprite[] panSprite;
    /// <summary>
    /// currentKanomBuang counts the pieces on the pan and is decremented by KanomBuangDrag on tray
    /// placement; maxKanomBuang is levelPan + 1.
    /// </summary>
    public int maxKanomBuang, currentKanomBuang;
    public GameObject kanombuangPrefab;
    private Vector3[] positionKanombuang;
    /// <summary>
    /// true means the slot is occupied; the array has one entry per slot, sized to maxKanomBuang.
    /// </summary>
    public bool[] availablePan;
    private GameObject go;
    public List<KanomBuangDrag> kanombuangObj = new List<KanomBuangDrag>();

    // Use this for initialization
    void Start () {
        SpRenderer = GetComponent<SpriteRenderer>();
        levelPan = 0;
        SpRenderer.sprite = panSprite[levelPan];
        // Level 0 gives a cap of 1 and a one-entry availablePan.
        maxKanomBuang = levelPan + 1;
        currentKanomBuang = 0;
        availablePan = new bool[maxKanomBuang];

        StartCoroutine(SetupPosition());
    }

    IEnumerator SetupPosition()
    {
        // World positions are read from the first three children after a short wait, so the pan
        // needs at least three children.
        yield return new WaitForSeconds(0.2f);
        positionKanombuang = new Vector3[3];
        for (int i = 0; i < 3; i++)
        {
            positionKanombuang[i] = this.transform.GetChild(i).transform.position;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void CreateKanomBuang()
    {
        switch (levelPan)
        {
            case 0:
                // Level 0 always uses the middle spot (index 1) yet records slot 0, and it does
                // not mark availablePan.
                if (currentKanomBuang < maxKanomBuang)
                {
                    go = Instantiate(kanombuangPrefab, this.transform.position, Quaternion.identity) as GameObject;
                    go.transform.localPosition = positionKanombuang[1];
                    go.transform.localScale = new Vector2(0.22f, 0.22f);
                    kanombuangObj.Add(go.GetComponent<KanomBuangDrag>());
                    go.transform.GetComponent<KanomBuangDrag>().pan = this.gameObject.GetComponent<KanomBuangPan>();
                    go.transform.GetComponent<KanomBuangDrag>().positionpan = 0;
                    go = null;
                    currentKanomBuang += 1;
                }
                break;
            case 1:
                if (currentKanomBuang < maxKanomBuang)
                {
                    // Picks the lowest free of two slots; with both occupied, nothing is spawned
                    // even under the cap.
                    if (availablePan[0] == false && availablePan[1] == false)
                    {
                        MakeKanomBuang(0);
                    }
                    else if (availablePan[0] == true && availablePan[1] == false)
                    {
                        MakeKanomBuang(1);
                    }
                    else if (availablePan[0] == false && availablePan[1] == true)
                    {
                        MakeKanomBuang(0);
                    }
                }
                break;
            case 2:
                if (currentKanomBuang < maxKanomBuang)
                {
                    // Picks the lowest free of three slots; for example, slot 0 occupied and slot
                    // 1 free gives MakeKanomBuang(1), and all three occupied spawns nothing.
                    if (availablePan[0] == false && availablePan[1] == false && availablePan[2] == false)
                    {
                        MakeKanomBuang(0);
                    }
                    else if (availablePan[0] == false && availablePan[1] == true && availablePan[2] == false)
                    {
                        MakeKanomBuang(0);
                    }
                    else if (availablePan[0] == false && availablePan[1] == false && availablePan[2] == true)
                    {
                        MakeKanomBuang(0);
                    }
                    else if (availablePan[0] == false && availablePan[1] == true && availablePan[2] == true)
                    {
                        MakeKanomBuang(0);
                    }
                    else if (availablePan[0] == true && availablePan[1] == false && availablePan[2] == false)
                    {
                        MakeKanomBuang(1);
                    }
                    else if (availablePan[0] == true && availablePan[1] == false && availablePan[2] == true)
                    {
                        MakeKanomBuang(1);
                    }
                    else if (availablePan[0] == true && availablePan[1] == true && availablePan[2] == false)
                    {
                        MakeKanomBuang(2);
                    }
                }
                break;
        }
    }

    private void MakeKanomBuang(int position)
    {
        // The slot is claimed before spawning, and KanomBuangDrag clears it again on tray
        // placement.
        availablePan[position] = true;
        go = Instantiate(kanombuangPrefab, this.transform.position, Quaternion.identity) as GameObject;
        // The clone has no parent, so setting localPosition places it at the stored world
        // position.
        go.transform.localPosition = positionKanombuang[position];
        go.transform.localScale = new Vector2(0.22f, 0.22f);
        kanombuangObj.Add(go.GetComponent<KanomBuangDrag>());
        go.transform.GetComponent<KanomBuangDrag>().pan = this.gameObject.GetComponent<KanomBuangPan>();
        go.transform.GetComponent<KanomBuangDrag>().positionpan = position;
        go = null;
        currentKanomBuang += 1;
    }
}
