using UnityEngine;
//Karşılaşma projesinin Jack modeli ??
//çok da önemli bir kod değil
public class hatController : MonoBehaviour {

	public GameObject MelekSapka,DevilSapka,Wizard,nigusapka;
	// Use this for initialization
	void Start () {
		// Only the first owned hat in this order is shown, so Halo wins over Horn, PointedHat and
		// ThugGear.
		if (PlayerPrefs.GetInt ("Halo") == 1) {
			MelekSapka.SetActive (true);
		} else if (PlayerPrefs.GetInt ("Horn") == 1) {
			DevilSapka.SetActive (true);
		} else if (PlayerPrefs.GetInt ("PointedHat") == 1) {
			Wizard.SetActive (true);
		} else if (PlayerPrefs.GetInt ("ThugGear") == 1) {
			nigusapka.SetActive (true);
		} else {
			// With no hat owned, the whole holder is hidden.
			gameObject.SetActive (false);
		}
	}

}
