using UnityEngine;
//Karşılaşma projesinin Jack modeli ??
//çok da önemli bir kod değil 
public class sacController : MonoBehaviour {
	public GameObject kuyruk,pelerin,armor,nigu,popalloon,melekasa,wings,money;
	// Use this for initialization
	void Start () {
		// Each owned item is switched on by its own check; none of them exclude each other.
		if (PlayerPrefs.GetInt ("Cloak") == 1) {
			pelerin.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Tail") == 1) {
			kuyruk.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Necklace") == 1) {
			nigu.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Armor") == 1) {
			armor.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("PopalloonItem") == 1) {
			popalloon.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("MagicWand") == 1) {
			melekasa.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("Wing") == 1) {
			wings.SetActive (true);
		}
		// Without Radio and with nothing switched on above, the whole object is hidden.
		if(PlayerPrefs.GetInt ("Radio")==1){
			money.SetActive (true);
		}else if (!pelerin.activeSelf && !kuyruk.activeSelf && !nigu.activeSelf && !armor.activeSelf && !popalloon.activeSelf && !melekasa.activeSelf && !wings.activeSelf){
			gameObject.SetActive (false);
		}
	
	}
	
}
