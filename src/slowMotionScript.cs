using UnityEngine;
using System.Collections;
using UnityEngine.UI;
//Slow motion için önemli bir script power use İcon'a takılı.
public class slowMotionScript : MonoBehaviour {
	[SerializeField]
	Image slowMotionImage;
	[SerializeField]
	Button button;
	public bool gameStarted;
	float fillRate;
	public bool paused=false;
	bool hasSlowMotion=false;
	public GameObject LockedSlow;
	// Use this for initialization
	void Start () {
		// When the power-up is locked, the lock overlay is shown and this icon disables itself.
		if (PlayerPrefs.GetInt ("slowMotion") == 0) {
			hasSlowMotion=false;
			LockedSlow. SetActive (true);
			gameObject.SetActive (false);
		} else {
			hasSlowMotion=true;
			LockedSlow. SetActive (false);
		}
		button.interactable = false;
	}
	//coroutine kullanmamızın sebebi false'a geri getirmesi gerekiyor.
	public void startMyCoroutine(){
		fillRate = 0;
		StartCoroutine (slowMotionActivate ());
	}
	IEnumerator slowMotionActivate(){
	
		button.interactable = false;
		yield return new WaitForSeconds (10);
		button.interactable = true;
	}
	void FixedUpdate () {
		if (hasSlowMotion) {
			if (!paused) {
				// At the default 0.02 s fixed step, adding 0.002 each step fills the gauge in
				// 500 steps, the 10 s that the button stays disabled. fillAmount is clamped to 1,
				// but fillRate itself keeps growing.
				fillRate += 0.002f;
				slowMotionImage.fillAmount = fillRate;
			}
		} else {
			// Without the power-up, the gauge is always drawn as full.
			slowMotionImage.fillAmount = 1;
		}
	}
}
