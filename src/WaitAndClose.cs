/*
 * Hides its own object half a second after Start runs, using a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WaitAndClose : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine(WaitaBit());
	}

    IEnumerator WaitaBit()
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.SetActive(false);
    }

}
