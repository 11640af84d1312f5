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
		// The else belongs to the Radio check alone. Without Radio, the whole object is hidden,
		// including any items switched on above.
		if(PlayerPrefs.GetInt ("Radio")==1){
			money.SetActive (true);
		}else{
			gameObject.SetActive (false);
		}
	
	}
	
}
