using UnityEngine;
//Karşılaşma projesinin Jack modeli ??
//çok da önemli bir kod değil
public class sakalController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The object is shown only when the "sakal" flag is exactly 1.
		if (PlayerPrefs.GetInt ("sakal") == 1) {
			gameObject.SetActive (true);
		} else {
			gameObject.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
