/*
 * Moves the player from two on-screen buttons and runs a ladder sequence. SetMoveLeft and
 * StopMoving set direction flags, which FixedUpdate turns into capped horizontal forces. Entering
 * a trigger tagged LadderGameplay starts LadderCoroutine, which turns gravity off, disables the
 * buttons, and parents several transforms to the camera while pulling the player toward a midpoint
 * for five seconds. After that it picks a cloud below, which Update steers toward while gravity
 * ramps back up. Static laddered flags on PencilMagnet, CameraScript and CloudSpawner are set and
 * cleared in step with the local Laddered flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerMoveJoystick : MonoBehaviour
{
    Rigidbody2D myBody;
    Animator anim;

    [SerializeField]
    Animator hairAnim;

    public GameObject hair;

    public Transform CameraT,sacT,NiguT,PopallonT;

    public GameObject JackEl, player;

    public GameObject LadderJackImage,LadderJackCollider;


    public Button LeftBtn, RightBTn;

    int landingClipIndex;

    public float speed = 8f;
    public float maxVelocity = 4f;

    bool moveLeft, moveRight;

    /// <summary>
    /// Laddered covers the coroutine's five-second phase; HelpMeReachNextCloud and NextCloudOnLeft
    /// are set only when a target cloud is found.
    /// </summary>
    bool Laddered,HelpMeReachNextCloud,NextCloudOnLeft;

    /// <summary>
    /// Static and shared across instances; it is only read here, to silence landing clips.
    /// </summary>
    public static bool parachuted; 

    /// <summary>
    /// NextCloudTrasform's position is overwritten with each chosen target cloud.
    /// </summary>
    public Transform NextCloudTrasform,LadderedMidTransform;

    [SerializeField]
    AudioClip[] gumpatClip;

    private void Awake()
    {
        landingClipIndex = 0;
        myBody = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }


    void Update()
    {
        // After the ladder, steers the player toward 1.5 above the chosen cloud marker and stops
        // steering once the player has passed its x, from whichever side it started.
        if (HelpMeReachNextCloud)
        {
            // The force is scaled by Time.smoothDeltaTime in Update, so at 60 frames per second
            // each push is about 275 × 0.0167 ≈ 4.6.
            player.GetComponent<Rigidbody2D>().AddForce((NextCloudTrasform.position + Vector3.up * 1.5f - player.GetComponent<Transform>().position).normalized * 275f * Time.smoothDeltaTime);
            if((NextCloudTrasform.position.x - player.GetComponent<Transform>().position.x < 0) != NextCloudOnLeft)
            {
                HelpMeReachNextCloud = false;
                // Velocity is zeroed when steering ends, so the player drops from rest under
                // gravity.
                player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            }
        }
    }

    private void FixedUpdate()
    {

        if (Laddered)
        {
            // Parenting is reapplied on every physics step while laddered, so the player, sacT,
            // NiguT and PopallonT move with the camera while the player is pulled toward
            // LadderedMidTransform.
            transform.parent = CameraT;
            sacT.parent = CameraT;
            NiguT.parent = CameraT;
            PopallonT.parent = CameraT;
            player.GetComponent<Rigidbody2D>().AddForce((LadderedMidTransform.position - player.GetComponent<Transform>().position).normalized * 350f * Time.smoothDeltaTime);
        }


        // Button input is ignored while laddered, on top of the buttons being disabled.
        if (moveLeft && !Laddered)
            MoveLeft();

        if (moveRight && !Laddered)
            MoveRight();
    }

    /// <summary>
    /// Passing false selects moving right; only StopMoving clears both directions.
    /// </summary>
    public void SetMoveLeft(bool moveLeft)
    {
        this.moveLeft = moveLeft;
        moveRight = !moveLeft;
    }

    /// <summary>
    /// The hair animator is touched only while the hair object is active in the hierarchy, the same
    /// rule MoveLeft and MoveRight follow.
    /// </summary>
    public void StopMoving()
    {
        moveLeft = moveRight = false;
        anim.SetBool("Walk", false);

        if (hair.activeInHierarchy)
        {
            hairAnim.SetBool("Walk", false);
        }
    }

    /// <summary>
    /// Uses the same speed cap as Player: force is added only below maxVelocity, and the negative x
    /// scale makes the sprite face left.
    /// </summary>
    void MoveLeft()
    {
        float forceX = 0f;
        float vel = Mathf.Abs(myBody.velocity.x);

        if (vel < maxVelocity)
            forceX = -speed;

        Vector3 temp = transform.localScale;
        temp.x = -1.3f;
        transform.localScale = temp;

        anim.SetBool("Walk", true);

        if (hair.activeInHierarchy)
        {
            hairAnim.SetBool("Walk", true);
        }

        myBody.AddForce(new Vector2(forceX, 0f));
    }

    void MoveRight()
    {
        float forceX = 0f;
        float vel = Mathf.Abs(myBody.velocity.x);

        if (vel < maxVelocity)
            forceX = speed;

        Vector3 temp = transform.localScale;
        temp.x = 1.3f;
        transform.localScale = temp;

        anim.SetBool("Walk", true);

        if (hair.activeInHierarchy)
        {
            hairAnim.SetBool("Walk", true);
        }

        myBody.AddForce(new Vector2(forceX, 0f));
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // landingClipIndex picks the landing clip and is shared with every trigger, not only
        // clouds; it wraps to 0 once it reaches 2, so gumpatClip needs at least two entries.
        landingClipIndex++;
        if (other.gameObject.tag == "Cloud")
        {
            if (landingClipIndex >= 2) { landingClipIndex = 0; }
            // The landed counter goes up and CheckLanded runs even when the clip is skipped for
            // music being off or the player being parachuted.
            if (GamePreferences.GetMusicState() == 1 && parachuted == false)
            {
                AudioSource.PlayClipAtPoint(gumpatClip[landingClipIndex], Camera.main.transform.position);
            }
            int landedNumber = PlayerPrefs.GetInt("landed");
            landedNumber++;
            PlayerPrefs.SetInt("landed", landedNumber);
            AchievementController.instance.CheckLanded();
        }
        if (other.gameObject.tag == "LadderGameplay")
        {
            StartCoroutine(LadderCoroutine());
        }
            

    }

    /// <summary>
    /// Sets every ladder flag before the first wait, so the next physics step already parents to
    /// the camera and applies the pull.
    /// </summary>
    IEnumerator LadderCoroutine()
    {
        GetComponent<Rigidbody2D>().gravityScale = 0;
        Laddered = true;
        LeftBtn.interactable = false;
        RightBTn.interactable = false;
        PencilMagnet.laddered = true;
        CameraScript.laddered = true;
        CloudSpawner.laddered = true;
        LadderJackImage.SetActive(false);
        LadderJackCollider.SetActive(false);
        // The player sprite is made fully transparent and JackEl is shown in the player's colour;
        // after the wait, JackEl's colour is copied back with alpha 255.
        Color32 tempColor = player.GetComponent<SpriteRenderer>().color;
        player.GetComponent<SpriteRenderer>().color = new Color32(tempColor.r, tempColor.g, tempColor.b,0);
        if (GamePreferences.GetMusicState() == 1)
        {
            GetComponent<AudioSource>().Play();
        }
        JackEl.SetActive(true);
        JackEl.GetComponent<SpriteRenderer>().color = tempColor;

        yield return new WaitForSeconds(5f);

        Vector3 tempScale = transform.localScale;
        tempScale.x = 1.3f;
        transform.localScale = tempScale;

        //HelpMeReachNextCloud

        GameObject[] CurrentClouds = GameObject.FindGameObjectsWithTag("Cloud");
        
        // The first cloud, in array order, lying more than 3 units below the player becomes the
        // target; setting i to 1000 ends the loop. The target sits 1 unit above that cloud, and
        // Update aims 1.5 higher, so the player is steered toward 2.5 units above it. If no cloud
        // qualifies, no steering happens and the player simply falls.
        for(var i = 0; i < CurrentClouds.Length; i++)
        {
            if (CurrentClouds[i].GetComponent<Transform>().position.y - player.GetComponent<Transform>().position.y < -3f)
            {

                NextCloudTrasform.position = CurrentClouds[i].GetComponent<Transform>().position + Vector3.up ;
                NextCloudOnLeft = NextCloudTrasform.position.x < player.GetComponent<Transform>().position.x;
                HelpMeReachNextCloud = true;
                i = 1000;
            }
        }
        


        // Clears the ladder state, restores parenting and buttons, and sets
        // CameraScript.JumpedfromLadder.
        Laddered = false;
        CloudSpawner.laddered = false;
        CameraScript.laddered = false;
        PencilMagnet.laddered = false;
        transform.parent = null;
        sacT.parent = null;
        NiguT.parent = null;
        LeftBtn.interactable = true;
        RightBTn.interactable = true;
        CameraScript.JumpedfromLadder = true;
        tempColor = JackEl.GetComponent<SpriteRenderer>().color;
        player.GetComponent<SpriteRenderer>().color = new Color32(tempColor.r, tempColor.g, tempColor.b,255);
        PopallonT.parent = null;
        JackEl.SetActive(false);
        // Gravity ramps from 2 to 5 in half-second steps. Each step first checks that gravityScale
        // is not 0, which a newly started LadderCoroutine sets, and stops the ramp if it is.
        GetComponent<Rigidbody2D>().gravityScale = 2;
        yield return new WaitForSeconds(0.5f);
        if (GetComponent<Rigidbody2D>().gravityScale != 0)
        {
            GetComponent<Rigidbody2D>().gravityScale = 3;
        }
        else { yield break; }
        yield return new WaitForSeconds(0.5f);
        if (GetComponent<Rigidbody2D>().gravityScale != 0)
        {
            GetComponent<Rigidbody2D>().gravityScale = 4;
        }
        else { yield break; }
        yield return new WaitForSeconds(0.5f);
        if (GetComponent<Rigidbody2D>().gravityScale != 0)
        {
            GetComponent<Rigidbody2D>().gravityScale = 5;
        }
        else { yield break; }



    }

    
}
