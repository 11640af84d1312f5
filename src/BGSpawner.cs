using UnityEngine;

public class BGSpawner : MonoBehaviour 
{
	#region PRIVATE_FIELDS
	private GameObject[] backgrounds;
	private float lastY;
	#endregion

	#region MONOBEHAVIOURS
	void Start () 
	{
		GetBackgroundsAndSetLastY ();
	}
	#endregion

	#region PRIVATE_METHODS
	void GetBackgroundsAndSetLastY()
	{
		// FindGameObjectsWithTag returns active objects only. So every tile must be active here,
		// and at least one must exist or index 0 throws.
		backgrounds = GameObject.FindGameObjectsWithTag ("Background");
		lastY = backgrounds [0].transform.position.y;
		for (int i = 1; i < backgrounds.Length; i++) 
		{
			if (lastY > backgrounds [i].transform.position.y) 
			{
				lastY = backgrounds [i].transform.position.y;
			}
		}
	}
	#endregion

	#region ONTRIGGER_METHODS
	void OnTriggerEnter2D(Collider2D other)
	{
		//The background must be a background, the y axis should be lastg so that there won't be any empty area, the position is set, the loop is processed until there is a game object that is not active and is placed at the specific position
		if (other.tag == "Background") 
		{
			// Only the lowest tile triggers a refill, so other tiles passing by do not stack new
			// ones.
			if (other.transform.position.y == lastY)
			{
				Vector3 t_Pos = other.transform.position;
				float t_Height = ((BoxCollider2D)other).size.y;
				for (int i = 0; i < backgrounds.Length; i++) 
				{
					if (!backgrounds [i].activeInHierarchy) 
					{
						// Each freed tile goes one collider height below the previous one, and
						// lastY ends on the lowest.
						t_Pos.y -= t_Height;
						lastY = t_Pos.y;
						backgrounds [i].transform.position = t_Pos;
						backgrounds [i].SetActive (true);
					}
				}
			}
		}
	}
	#endregion
}
