/*
 * Moves a 2D rigidbody left or right from the raw keyboard Horizontal axis on each physics step,
 * flips the sprite by the sign of its x scale, and drives a Walk animator bool. Awake fetches a
 * Rigidbody2D and an Animator from the same GameObject.
 */
using UnityEngine;

public class Player : MonoBehaviour
{

    Rigidbody2D myBody;
    Animator anim;
    public float speed = 8f;
    public float maxVelocity = 4f;

    private void Awake()
    {
        myBody = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    // Use this for initialization
    void Start()
    {

    }

    private void FixedUpdate()
    {
        PlayerMoveKeyboard();
    }

    void PlayerMoveKeyboard()
    {
        float forceX = 0f;
        // Force is applied only while horizontal speed is below maxVelocity. With speed 8 and
        // maxVelocity 4, a speed of 3.5 gets a push of 8 and a speed of 4.2 gets none, so the body
        // can coast above the cap but receives no further push.
        float vel = Mathf.Abs(myBody.velocity.x);

        float h = Input.GetAxisRaw("Horizontal");

        if (h > 0)
        {
            if (vel < maxVelocity)
                forceX = speed;

            Vector3 temp = transform.localScale;
            temp.x = 1.3f ;
            transform.localScale = temp;

            anim.SetBool("Walk", true);
        }

        else if (h < 0)
        {
            if (vel < maxVelocity)
                forceX = -speed;

            Vector3 temp = transform.localScale;
            temp.x = -1.3f;
            transform.localScale = temp;

            anim.SetBool("Walk", true);
        }

        else if (h == 0)
        {
            anim.SetBool("Walk", false);
        }

        // Runs on every physics step, adding a zero force when no key is held or the cap has been
        // reached.
        myBody.AddForce(new Vector2(forceX, 0f));
    }

}
