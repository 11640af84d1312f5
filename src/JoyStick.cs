/*
 * Turns pointer presses on a screen button into player movement: a press picks the direction from
 * the button object's name, and a release stops the player.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JoyStick : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
{

    PlayerMoveJoystick playerMove;
    // Use this for initialization
    void Start()
    {
        playerMove = GameObject.Find("Player").GetComponent<PlayerMoveJoystick>();
    }

    public void OnPointerDown(PointerEventData data)
    {
        // Any object whose name is not exactly "Left" passes false.
        if (gameObject.name == "Left")
        {
            playerMove.SetMoveLeft(true);
        }
        else
        {
            playerMove.SetMoveLeft(false);
        }
    }

    public void OnPointerUp(PointerEventData data)
    {
        playerMove.StopMoving();
    }
}
