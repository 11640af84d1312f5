using UnityEngine;
//İleride kullanılmak istenirse diye çıkarılmayan yukarı kuvvet uygulama
public class baloonforcer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame with a fixed force, so the total push depends on frame rate.
		GetComponent<Rigidbody> ().AddForce (new Vector2 (0, 5));
	}
}
