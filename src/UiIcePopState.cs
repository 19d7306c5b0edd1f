/*
 * A button that shows the linked bowl's remaining uses as a fill bar, blinks a refill panel while
 * a refill runs, and starts a refill when clicked below capacity. Start takes the child at sibling
 * index 1 as the bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiIcePopState : MonoBehaviour {
	
	public LogicIcePopBowl bowlIcePop;
	
	public Sprite[] spUI=new Sprite[4];
	
	public GameObject barStateUse;
	public Sprite[] barSprite;
	
	private Outline outline;
	private Color colorOutline;
	
	public Image pic;

	public float ii=1;
	
	public RefillFirst refillFirst;

	public GameObject PanelRefill;
	public Image RefillCircleImage;
	public AudioClip SoundRefill;

	private float bar;
	private float x;
	private float curBar;
	private float delayBlink;
	private bool t;


	
    void Start(){
		foreach(Transform child in transform){
			if(child.GetSiblingIndex()==1){
				barStateUse=child.gameObject;
			}
		}
		GetComponent<Button>().onClick.AddListener(UiRefillCall);
		outline=gameObject.GetComponent<Outline>();
		PanelRefill.SetActive(false);
		RefillCircleImage.fillAmount=0f;
		delayBlink=0f;
    }
	
	void Update(){
		BarShow();
		if(bowlIcePop.timeToUse<=0&&!bowlIcePop.refill){
			ShowUiRefill();
		}
	}

	void BarShow(){
		// The fill is timeToUse divided by setUpTimeToUse; for example, 6 of 15 gives 0.4.
		x=100f/bowlIcePop.setUpTimeToUse;
		bar=bowlIcePop.timeToUse*x;
		curBar=bar/100;
		barStateUse.GetComponent<Image>().fillAmount=curBar;

		if(!bowlIcePop.refill){
			barStateUse.GetComponent<Image>().sprite=barSprite[0];
			if(PanelRefill.activeSelf){
				PanelRefill.SetActive(false);
			}
		}

		if(bowlIcePop.refill){
			barStateUse.GetComponent<Image>().sprite=barSprite[1];

			// During a refill the panel toggles once a second, and the circle shows the same fill.
			if(delayBlink>0){
				delayBlink-=Time.deltaTime;
			}else{
				if(!PanelRefill.activeSelf){
					PanelRefill.SetActive(true);
				}else{
					PanelRefill.SetActive(false);
				}
				delayBlink=1f;
			}

			RefillCircleImage.fillAmount=curBar;
		}

	}

	/// <summary>
	/// While there are no uses left and no refill is running, ii falls at 3 per second to 0, then
	/// rises at 4 per second to 1, and repeats.
	/// </summary>
	void ShowUiRefill(){
		if(!t){
			ii-=3*Time.deltaTime;
			if(ii<=0)t=true;
		}else if(t){
			ii+=4*Time.deltaTime;
			if(ii>=1)t=false;
		}
	}

	void UiRefillCall(){
		// A click starts a refill only below capacity, and resets the pulse to its starting state.
		if(bowlIcePop.timeToUse<bowlIcePop.setUpTimeToUse){
			bowlIcePop.RefillCall();
			ii=1;
			t=false;
			IcePopSoundManager.Instance.PlaysoundFX(SoundRefill,2f);
		}
	}

	public void SetUpUi(int level){
		pic.sprite=spUI[level];
	}
}
