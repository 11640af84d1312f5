using UnityEngine;

/// <summary>
/// Pulls its pencil toward the player while enabled. PowerUpController's pencil case enables it
/// for the case's duration; the ladder ride pauses the pull.
/// </summary>
public class PencilMagnet : MonoBehaviour
{
	#region STATIC_FIELDS
	public static bool laddered;
	#endregion

	#region PRIVATE_FIELDS
	[SerializeField]
	private float speed = 10f;
	private Transform player;
	#endregion

	#region MONOBEHAVIOURS
	void Start()
	{
		player = GameObject.Find ("Player").transform;
	}

	void Update()
	{
		if (!laddered)
		{
			transform.position = Vector3.MoveTowards (transform.position, player.position, speed * Time.deltaTime);
		}
	}
	#endregion
}
