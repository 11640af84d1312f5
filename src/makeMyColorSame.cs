using UnityEngine;

/// <summary>
/// On a worn piece of the player: while MakeColorSame is set (a shield pickup), the piece takes
/// the player's colour each frame.
/// </summary>
public class makeMyColorSame : MonoBehaviour
{
	#region STATIC_FIELDS
	public static bool MakeColorSame;
	#endregion

	#region PRIVATE_FIELDS
	private SpriteRenderer playerRenderer;
	private SpriteRenderer myRenderer;
	#endregion

	#region MONOBEHAVIOURS
	void Start()
	{
		playerRenderer = GameObject.Find ("Player").GetComponent<SpriteRenderer> ();
		myRenderer = GetComponent<SpriteRenderer> ();
	}

	void Update()
	{
		if (MakeColorSame)
		{
			myRenderer.color = playerRenderer.color;
		}
	}
	#endregion
}
