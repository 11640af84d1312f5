using UnityEngine;

public class CloudCollector : MonoBehaviour
{
	#region ONTRIGGER_METHODS
	void OnTriggerEnter2D(Collider2D other)
	{
		//When an object collides with the trigger, the tag is checked to see if they could be passed through and if so, setactive false
		if (other.tag == "Cloud" || other.tag == "Deadly" || other.gameObject.tag == "Coin" || other.gameObject.tag == "Shield" || other.gameObject.tag == "TriCoin" || other.gameObject.tag == "Life")
		{
			other.gameObject.SetActive (false);
		}
	}
	#endregion
}
