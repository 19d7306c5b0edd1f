/*
 * Drives one upgrade button in a kitchen upgrade menu. The GameObject's name is the PlayerPrefs
 * key for its saved star level, and that level picks the star sprite and the item artwork. Start
 * caches the first child's Image, fills the colour and scale tables, then calls CheckStar. A
 * touch, once the saved "Level_Somtum" reaches unlockLevel, hands this item and its key to core,
 * plays the click scale and refreshes. CheckStar branches on the key: tray keys reveal tray slots,
 * "LevelNoMortar" lays out mortar images, and other keys swap pic's sprite and adjust its position
 * or size per level.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlUpGradeKitChenSomtum : MonoBehaviour {

	public CoreUpGradeKitChenSomtum core;
	public string nameUiUpGrade;
	public int unlockLevel;
	private Transform starPanel;
	public int starInt;
	private Image StarImage;
	public Sprite[] spriteStar;
	public Sprite[] spriteItem;

	public Sprite[] UIkitchen_Sprite;
	public Image pic;
	public bool scale;

	private Color[] colorBorad = new Color[3];
	
	public Vector3[] scaleVector = new Vector3[4];
	[Header("Trays")]
	public Image[] LockedTrays;

	[Header("No.Mortar")]
	public RectTransform[] NoMortar;

	[Header("Chicken")]
	public Image[] ChickenImage;

	// Use this for initialization
	void Start () {
		SetUpUi();
	}

	void SetUpUi(){
	
		// The object's name is the key CheckStar reads and the value passed to core as
		// caseUpgrade, so renaming the object in the scene changes which saved level it shows.
		nameUiUpGrade = gameObject.name;

		// The star Image must sit on the first child; CheckStar writes to it, so this must run
		// before any CheckStar call.
		StarImage = base.gameObject.transform.GetChild(0).transform.GetComponent<Image>();
		colorBorad[0]=new Color(0.51f,0.722f,0.733f,1f);
		colorBorad[1]=new Color(0.7f,0.8f,0.8f,1f);
		colorBorad[2]=new Color(0.3f,0.3f,0.3f,0.5f);
	

		// Replaces any scale values set in the Inspector, from index 0 at 0.6 up to index 3 at
		// full size.
		scaleVector[0]=new Vector3(0.6f,0.6f,1);
		scaleVector[1]=new Vector3(0.75f,0.75f,1);
		scaleVector[2]=new Vector3(0.9f,0.9f,1);
		scaleVector[3]=new Vector3(1,1,1);


		CheckStar();
	}
	void Update(){
	
	}

	public void TouchSelectUpGrade(){
		// Locked items ignore the touch: with a saved "Level_Somtum" of 3, unlockLevel 4 does
		// nothing and unlockLevel 3 opens the upgrade.
		if(unlockLevel <= PlayerPrefs.GetInt("Level_Somtum"))
		{
			core.show = true;
			core.caseUpgrade = nameUiUpGrade;
			core.thisItem = gameObject.GetComponent<ControlUpGradeKitChenSomtum>();
			gameObject.GetComponent<ButtonScaleClick>().CallScaleClick();
	
			// Re-reads the saved level so the button shows the current star count.
			CheckStar();
		}
	}

	public void CheckStar(){
		// A missing key reads as 0, so a fresh save shows the first star sprite and the first item
		// sprite.
		starInt = PlayerPrefs.GetInt(nameUiUpGrade);
		StarImage.sprite = spriteStar[starInt];

		// Tray and mortar buttons shift the star sprite by one, so their spriteStar needs one more
		// entry than the highest saved level; at level 2, spriteStar[3] is shown.
		if(nameUiUpGrade == "LevelTraySomtum" ||nameUiUpGrade == "LevelTrayLabInSomtum")
		{
			StarImage.sprite = spriteStar[starInt+1];
			// The bound is inclusive: level 0 hides the lock on tray 0, and level 2 hides the
			// locks on trays 0 through 2.
			for(int i = 0;i <= starInt;i ++)
			{
				LockedTrays[i].enabled = false;
			}
		}
		else if(nameUiUpGrade == "LevelNoMortar")
		{
			StarImage.sprite = spriteStar[starInt+1];
			// Levels 0, 1 and 2 show one, two or three mortars centred on the panel: one at 0, two
			// at -75 and 75, three at -130, 0 and 130.
			switch(starInt){
			case 0:
				NoMortar[0].GetComponent<Image>().enabled = false;
				NoMortar[1].GetComponent<Image>().enabled = true;
				NoMortar[2].GetComponent<Image>().enabled = false;
				NoMortar[0].anchoredPosition = new Vector2(0,0);
				NoMortar[1].anchoredPosition = new Vector2(0,0);
				NoMortar[2].anchoredPosition = new Vector2(0,0);
				break;
			case 1:
				NoMortar[0].GetComponent<Image>().enabled = true;
				NoMortar[1].GetComponent<Image>().enabled = true;
				NoMortar[2].GetComponent<Image>().enabled = false;
				NoMortar[0].anchoredPosition = new Vector2(-75,0);
				NoMortar[1].anchoredPosition = new Vector2(75,0);
				NoMortar[2].anchoredPosition = new Vector2(0,0);
				break;
			case 2:
				NoMortar[0].GetComponent<Image>().enabled = true;
				NoMortar[1].GetComponent<Image>().enabled = true;
				NoMortar[2].GetComponent<Image>().enabled = true;
				NoMortar[0].anchoredPosition = new Vector2(-130,0);
				NoMortar[1].anchoredPosition = new Vector2(0,0);
				NoMortar[2].anchoredPosition = new Vector2(130,0);
				break;
			}		
		}else
		{
			// Other keys use starInt directly as the spriteItem index, so each saved level needs
			// its own item sprite.
			pic.sprite = spriteItem[starInt];
			
			if(nameUiUpGrade == "LevelSpeedChickenSomtum")
			{
				// Each level's artwork gets its own vertical offset; values outside 0 to 3 keep
				// the current position.
				switch(starInt)
				{
				case 0:
					pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-30);
					break;
				case 1:
					pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-30);
					break;
				case 2:
					pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,10);
					break;
				case 3:
					pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-45);
					break;
				}
			}else if (nameUiUpGrade == "LevelSpeedGasInSomtum")
			{
				switch(starInt)
				{
				case 0:
					pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,60);
					break;
				case 1:
					pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-70);
					break;
				case 2:
					pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,50);
					break;
				case 3:
					// Only level 3 changes the size here; levels 0 to 2 leave sizeDelta as it is.
					pic.GetComponent<RectTransform>().sizeDelta =new Vector2(350,400);
					pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,13);
					break;
				}
			}else if (nameUiUpGrade == "LevelGasInSomtum")
			{
				switch(starInt)
				{
				case 0:
					pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(-950,120);
					pic.GetComponent<RectTransform>().sizeDelta =new Vector2(190,455);
					break;
				case 1:
				// Levels 1 to 3 share one larger size and position.
				case 2:
				case 3:
					pic.GetComponent<RectTransform>().anchoredPosition = new Vector2(-950,155);
					pic.GetComponent<RectTransform>().sizeDelta =new Vector2(310,550);
					break;
				}
			}else if (nameUiUpGrade == "LevelChickenFood")
			{
				// Every chicken image takes the same item sprite for the current level.
				for(int i = 0; i < ChickenImage.Length; i++)
				{
					ChickenImage[i].sprite = spriteItem[starInt];
				}
			}
		}
	}
}
