/*
 * Deactivates any object tagged Background that enters this object's 2D trigger.
 */
using UnityEngine;

public class BGColletor : MonoBehaviour
{
	#region ONTRIGGER_METHODS
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Background") 
		{
			other.gameObject.SetActive(false);
		}
	}
	#endregion
}
