using UnityEngine;
//indirilen log performans sorunu yaratmasın diye dönen animasyon
public class carkRotate : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		//sonsuza kadar dönme
		transform.Rotate(new Vector3 (0, 0, -0.5f));
	}
}
