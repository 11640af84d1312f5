using UnityEngine;

/// <summary>
/// Lays out the pool of clouds and erasers below the player and re-uses the ones CloudCollector
/// has switched off, one distance apart below the lowest, now and then with a pickup on top. It
/// sits below the view and moves with the camera.
/// </summary>
public class CloudSpawner : MonoBehaviour
{
	#region STATIC_FIELDS
	/// <summary>
	/// Set during the ladder ride: meanwhile the erasers are not re-placed and stay inactive.
	/// </summary>
	public static bool laddered;
	#endregion

	#region PRIVATE_FIELDS
	[SerializeField]
	private GameObject[] clouds;
	[SerializeField]
	private GameObject[] collectables;
	[SerializeField]
	private float distanceBetweenClouds = 3f;
	private float minX, maxX;
	private float lastCloudPositionY;
	#endregion

	#region MONOBEHAVIOURS
	void Awake()
	{
		SetMinAndMaxX ();
		CreateClouds ();
	}
	#endregion

	#region PRIVATE_METHODS
	void SetMinAndMaxX()
	{
		// The same screen edge as PlayerBounds, kept one unit in so a cloud stays on screen.
		Vector3 bounds = Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width, Screen.height));
		maxX = bounds.x - 1f;
		minX = -maxX;
	}

	void CreateClouds()
	{
		float t_PositionY = Camera.main.transform.position.y;
		GameObject t_FirstCloud = null;
		for (int i = 0; i < clouds.Length; i++)
		{
			clouds [i].transform.position = new Vector3 (Random.Range (minX, maxX), t_PositionY, 0);
			clouds [i].SetActive (true);
			lastCloudPositionY = t_PositionY;
			t_PositionY -= distanceBetweenClouds;
			if (t_FirstCloud == null && clouds [i].tag != "Deadly")
			{
				t_FirstCloud = clouds [i];
			}
		}
		for (int i = 0; i < collectables.Length; i++)
		{
			collectables [i].SetActive (false);
		}
		// The run starts just above the first cloud that is not an eraser.
		GameObject t_Player = GameObject.Find ("Player");
		if (t_FirstCloud != null && t_Player != null)
		{
			t_Player.transform.position = t_FirstCloud.transform.position + Vector3.up * 0.8f;
		}
	}

	void PlaceCollectable(Vector3 cloudPosition)
	{
		// About every other cloud gets a pickup, when one is free.
		if (Random.Range (0, 2) != 0)
		{
			return;
		}
		int t_Start = Random.Range (0, collectables.Length);
		for (int i = 0; i < collectables.Length; i++)
		{
			GameObject t_Collectable = collectables [(t_Start + i) % collectables.Length];
			if (!t_Collectable.activeInHierarchy)
			{
				t_Collectable.transform.position = cloudPosition + Vector3.up * 0.7f;
				t_Collectable.SetActive (true);
				return;
			}
		}
	}
	#endregion

	#region ONTRIGGER_METHODS
	void OnTriggerEnter2D(Collider2D other)
	{
		// Only the lowest cloud triggers a refill, as in BGSpawner.
		if ((other.tag == "Cloud" || other.tag == "Deadly") && other.transform.position.y == lastCloudPositionY)
		{
			for (int i = 0; i < clouds.Length; i++)
			{
				// During the ladder ride an eraser is left out, so the fast ride meets none.
				if (!clouds [i].activeInHierarchy && !(laddered && clouds [i].tag == "Deadly"))
				{
					lastCloudPositionY -= distanceBetweenClouds;
					clouds [i].transform.position = new Vector3 (Random.Range (minX, maxX), lastCloudPositionY, 0);
					clouds [i].SetActive (true);
					if (clouds [i].tag != "Deadly")
					{
						PlaceCollectable (clouds [i].transform.position);
					}
				}
			}
		}
	}
	#endregion
}
