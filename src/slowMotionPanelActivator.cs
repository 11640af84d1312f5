using UnityEngine;
//oyuna girince pandel aktif mi diye kontrol eden script?
public class slowMotionPanelActivator : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Only a value of 0, or a missing key, hides the panel. Any other stored value shows it.
		if (PlayerPrefs.GetInt ("slowMotion") == 0) {
			gameObject.SetActive (false);
		} else {
			gameObject.SetActive (true);
		
		}
	}
	
}
