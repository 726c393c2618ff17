/*
 * Drives a splash screen. Awake applies the saved sound preference, and Start derives screen-fit
 * ratios against a 960×540 layout. After 1.5 seconds, Update fades the main logo out and a second
 * logo in, then loads PreloadScene one second later.
 */
using UnityEngine;

public class Welcome : MonoBehaviour 
{
	private float timeUpdate;
	
	private float timeInterval = 1.5f;
	private float timeLogo = 1.0f;
	
	public GameObject mainLogoAnim;
	public GameObject logoCooperation;
	public AudioSource sound;
	
	void Awake () 
	{
		// A stored 0 mutes the splash sound. A missing key defaults to 1, so sound stays on until
		// a preference is saved.
		int soundSwitch = PlayerPrefs.GetInt("sound_switch", 1);
		if(0 == soundSwitch)
		{
			sound.enabled = false;
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		UMengConstant.CheckFirstLaunch();
		
		// The smaller fit factor goes into ratioChanged, and the other axis stays at 1.0. For
		// example, on 1024×768, 540/768 ≈ 0.70 is not greater than 960/1024 ≈ 0.94, so ratioWidth
		// = 540·1024/(960·768) = 0.75. On 2340×1080, 0.5 > 0.41, so ratioHeight =
		// 960·1080/(540·2340) ≈ 0.82.
		if(540f / Screen.height > 960f / Screen.width)
		{
			Constant.ratioWidth = 1.0f;
			Constant.ratioHeight = 960f * Screen.height / (540f * Screen.width);	
			Constant.ratioChanged = Constant.ratioHeight;
		}
		else
		{
			Constant.ratioWidth = 540f * Screen.width / (960f * Screen.height);
			Constant.ratioHeight = 1.0f;
			Constant.ratioChanged = Constant.ratioWidth;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		timeUpdate += Time.deltaTime;
		if(timeUpdate > timeInterval)
		{
			if(null == logoCooperation.GetComponent<TweenAlpha>())
			{
				Transform[] tsLogoMain = mainLogoAnim.GetComponentsInChildren<Transform>();
				foreach(Transform ts in tsLogoMain)
				{
		            TweenAlpha tweenAlpha = ts.gameObject.AddComponent<TweenAlpha>();
		            tweenAlpha.from = 1;
		            tweenAlpha.to = 0;
		            tweenAlpha.duration = 0.5f;
				}
				
				logoCooperation.SetActive(true);
				logoCooperation.AddComponent<TweenAlpha>();
				// GetComponentsInChildren also returns the root's own Transform and skips inactive
				// children, which is why the object is activated just above.
				Transform[] tsLogoCooperation = logoCooperation.GetComponentsInChildren<Transform>();
				foreach(Transform ts in tsLogoCooperation)
				{
	                TweenAlpha tweenAlpha = ts.gameObject.AddComponent<TweenAlpha>();
	                tweenAlpha.from = 0;
	                tweenAlpha.to = 1;
	                tweenAlpha.duration = 0.8f;
				}
			}
			
			
			// This condition first holds after 2.5 seconds, by which time the 0.8-second fade-in
			// started at 1.5 seconds has finished.
			if(timeUpdate  > (timeInterval + timeLogo))
			{
				Application.LoadLevel("PreloadScene");						
			}
		}
	}
}
