// Stand-in for the Unity engine's UI (Text, Image, Button, ScrollRect), pointer events and the
// Social API; they keep state for the scripts and draw nothing.
using System;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		float fill = 1;
		public Sprite sprite;
		/// <summary>Clamped to 0..1, as the engine does.</summary>
		public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0, 1); }
	}

	public class Button : Behaviour
	{
		Image target;
		public bool interactable = true;
		public Image image { get => target ?? GetComponent<Image>(); set => target = value; }
	}

	public class ScrollRect : Behaviour { }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
		bool authenticated { get; }
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowLeaderboardUI();
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	/// <summary>Hands every call to the active platform; with none active, nothing is signed in.</summary>
	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser => Active?.localUser ?? new NoUser();
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (Active == null) callback(false); else Active.ReportScore(score, board, callback);
		}
		public static void ShowLeaderboardUI() { Active?.ShowLeaderboardUI(); }

		class NoUser : ILocalUser
		{
			public bool authenticated => false;
			public void Authenticate(Action<bool> callback) { callback(false); }
		}
	}
}
