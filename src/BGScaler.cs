using UnityEngine;

public class BGScaler : MonoBehaviour
{
	#region MONOBEHAVIOURS
	void Start()
	{
		//The size of the background object in the current resolution relative to the world space is found
		var s_Render = GetComponent<SpriteRenderer> ();
		var v_Scale = transform.localScale;
		var S_xValue = s_Render.sprite.bounds.size.x;
		var S_ScreenHeightInicial = Camera.main.orthographicSize * 2;
		// This is the screen width in world units. For example, size 5 on a 1080x1920 screen gives
		// 10 / 1920 * 1080 = 5.625. Only x is scaled, so the tile height stays as authored.
		var S_NewWidthRelativetoScale = S_ScreenHeightInicial / Screen.height * Screen.width;
		v_Scale.x = S_NewWidthRelativetoScale / S_xValue;
		transform.localScale = v_Scale;
	}
	#endregion
}
