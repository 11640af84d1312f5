/*
 * Keeps this object's x inside the visible width of the main camera, 0.25 units in from either
 * edge, by clamping its position every frame.
 */
using UnityEngine;

public class PlayerBounds : MonoBehaviour
{

    float minX, maxX;

    // Use this for initialization
    void Start()
    {
        SetMinAndMaxX();
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.x < minX + 0.25f)
        {
            Vector3 temp = transform.position;
            temp.x = minX + 0.25f;
            transform.position = temp;

        }

        if (transform.position.x > maxX - 0.25f)
        {
            Vector3 temp = transform.position;
            temp.x = maxX - 0.25f;
            transform.position = temp;

        }
    }

    /// <summary>
    /// The top-right screen corner sets maxX and its mirror sets minX, so the range is symmetric
    /// around world x = 0. It is read once in Start: a corner at x = 2.8 keeps x within −2.55 to
    /// 2.55 from then on.
    /// </summary>
    void SetMinAndMaxX()
    {
        Vector3 bounds = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height));

        maxX = bounds.x;
        minX = -bounds.x;
    }
}
