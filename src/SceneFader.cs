using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Fades the screen out, changes the scene and fades back in. One instance is kept across scene
/// loads, the same way as GameManager.
/// </summary>
public class SceneFader : MonoBehaviour
{
	public static SceneFader instance;

	[SerializeField]
	private GameObject fadePanel;

	[SerializeField]
	private Animator fadeAnim;

	#region MONOBEHAVIOURS
	void Awake()
	{
		MakeSingleton ();
	}
	#endregion

	#region PRIVATE_METHODS
	void MakeSingleton()
	{
		if (instance != null)
		{
			Destroy (gameObject);
		}
		else
		{
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
	}

	IEnumerator FadeInOut(string level)
	{
		fadePanel.SetActive (true);
		fadeAnim.SetBool ("FadeIn", true);
		// Real time, so the fade also ends while the game is paused.
		yield return StartCoroutine (MyCoroutine.WaitForRealSeconds (0.5f));
		SceneManager.LoadScene (level);
		fadeAnim.SetBool ("FadeIn", false);
		yield return StartCoroutine (MyCoroutine.WaitForRealSeconds (0.5f));
		fadePanel.SetActive (false);
	}
	#endregion

	#region PUBLIC_METHODS
	public void LoadLevel(string level)
	{
		StartCoroutine (FadeInOut (level));
	}
	#endregion
}
