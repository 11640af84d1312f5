using UnityEngine;
using System.Collections;

public class CameraScript : MonoBehaviour 
{
	#region PUBLIC_FIELDS
	public float speed;
	#endregion

	#region PRIVATE_FIELDS
	private float acceleration;
	private float maxSpeed;
	#endregion

	#region STATIC_FIELDS
	/// <summary>
	/// Statics survive scene reloads and are shared by every instance, so whatever sets these must
	/// also clear them.
	/// </summary>
	public static bool parachuted = false;
	public static bool laddered = false;
	public static bool died = false;
	#endregion

	#region PUBLIC_FIELDS
	[HideInInspector]
	public bool moveCamera;
	public float easySpeed = 5.0f;
	public float mediumSpeed = 5.5f;
	public float hardSpeed = 6.0f;
	public float ladderedSpeed = 15.0f;
	public float parachutedSpeed = 2.0f;
	#endregion

	#region PRIVATE_FIELDS
	private bool settedvalues;
	#endregion

	#region STATIC_FIELDS
	public static bool JumpedfromLadder;
	public static bool JumpedfromParachute;
	#endregion

	#region MONOBEHAVIOURS
	/// <summary>
	/// SetValues overwrites any Inspector value of speed here.
	/// </summary>
	public void Start()
	{
		//Set the values required for the Camera on the initial run and start moving it
		SetValues();
		moveCamera = true;
	}

	//Every x amount of seconds, speed values were increased, so on the player death this is adjusted, done before player respawns
	public void SlowMotionEnded(float temp)
	{
		if (GamePreferences.GetEasyDiffuculty() == 1)
		{
			maxSpeed = easySpeed;
			acceleration = 0.5f;
			StartCoroutine(WaitABit());
			// For example, temp 5 gives speed 4, plus about 0.25 at acceleration 0.5 before
			// WaitABit lowers it. A value above maxSpeed is capped on the next move.
			speed = temp - 1.0f;
		}
		if (GamePreferences.GetMediumDiffuculty() == 1)
		{
			maxSpeed = mediumSpeed;
			acceleration = 0.5f;
			StartCoroutine(WaitABit());
			speed = temp - 1.0f;
		}
		if (GamePreferences.GetHardDiffuculty() == 1)
		{
			maxSpeed = hardSpeed;
			acceleration = 0.5f;
			speed = temp - 1.0f;
			StartCoroutine(WaitABit());
		}
	}

	IEnumerator WaitABit()
	{
		//Wait for 0.5 seconds to set the acceleration
		yield return new WaitForSeconds(0.5f);
		// With no difficulty flag set, acceleration stays at 0.5.
		if (GamePreferences.GetEasyDiffuculty() == 1)
		{
			acceleration = 0.05f;
		}
		if (GamePreferences.GetMediumDiffuculty() == 1)
		{
			acceleration = 0.1f;
		}
		if (GamePreferences.GetHardDiffuculty() == 1)
		{
			acceleration = 0.15f;
		}
	}

	void Update()
	{
		//If the player has died we do not want the camera to move, reset it at the end
		if (moveCamera) 
		{
			// The camera moves before the mode checks, so a new ladder or parachute limit takes
			// effect from the next frame.
			MoveCamera ();
			if (CameraScript.laddered)
			{
				maxSpeed = ladderedSpeed;
				acceleration = 10.0f;
				// Returning here skips the jump handling, so the Jumpedfrom flags stay set until
				// laddered and parachuted are both false.
				return;
			}
			if (CameraScript.parachuted)
			{
				maxSpeed = parachutedSpeed;
				acceleration = 0.1f;
				return;
			}
			if (CameraScript.JumpedfromLadder || CameraScript.JumpedfromParachute)
			{
				if (GamePreferences.GetEasyDiffuculty() == 1)
				{
					maxSpeed = easySpeed;
					acceleration = 0.05f;
					speed = 3.0f;
				}
				if (GamePreferences.GetMediumDiffuculty() == 1)
				{
					maxSpeed = mediumSpeed;
					acceleration = 0.1f;
					speed = 3.5f;
				}
				if (GamePreferences.GetHardDiffuculty() == 1)
				{
					maxSpeed = hardSpeed;
					acceleration = 0.15f;
					speed = 4f;
				}
				CameraScript.JumpedfromLadder = false;
				CameraScript.JumpedfromParachute = false;
			}
		}
	}
	#endregion

	#region PUBLIC_METHODS
	//Resets the values on the player death
	public void DiedNormalizeValues()
	{
		SetValues ();
	}

	public void SetValues()
	{
		//The diffuculty is checked and the maxspeed and acceleration values are set accordingly
		if (GamePreferences.GetEasyDiffuculty() == 1)
		{
			maxSpeed = easySpeed;
			acceleration = 0.05f;
			speed = 1;
		}
		if (GamePreferences.GetMediumDiffuculty() == 1)
		{
			maxSpeed = mediumSpeed;
			acceleration = 0.1f;
			speed = 1.5f;
		}
		if (GamePreferences.GetHardDiffuculty() == 1)
		{
			maxSpeed = hardSpeed;
			speed = 2;
			acceleration = 0.15f;
		}
	}
	#endregion

	#region PRIVATE_METHODS
	void MoveCamera()
	{
		//Check the position of the camera for Y value and assign it to the clamp, set the new positions and decrease the position and then increase for the acceleration and then check if it is more than the max speed then set it as the new value
		Vector3 t_Pos = transform.position;
		float t_Min = t_Pos.y;
		float t_Max = t_Pos.y - speed * Time.deltaTime;
		t_Pos.y = Mathf.Clamp (t_Pos.y, t_Min, t_Max);
		transform.position = t_Pos;
		// Speed grows after the move, so it applies from the next frame. Easy climbs from 1 to 5
		// in (5 - 1) / 0.05 = 80 s, medium takes 40 s and hard about 27 s.
		speed += acceleration * Time.deltaTime;
		if (speed > maxSpeed)
		{
			speed = maxSpeed;
		}
	}
	#endregion
}
