/*
 * Each frame it builds a three-part laser beam as children of this object if the pieces are
 * missing, then casts a 20-unit ray along its right direction. Any Obstacles-tagged collider it
 * hits is destroyed and gets an effect spawned at its position. The middle piece is stretched to
 * reach the hit point or the full length. The end piece exists only while the ray hits something
 * and is destroyed on a miss.
 */
using UnityEngine;

public class LaserForward : MonoBehaviour {
    [Header("Laser pieces")]
    public GameObject laserStart;
    public GameObject laserMiddle;
    public GameObject laserEnd;

    GameObject start;
    GameObject middle;
    GameObject end;

    public GameObject CollisionSFX;
    public AudioClip ExplodeSound;

    static bool Called = false;



	
	// Update is called once per frame
	void Update () {
        //Instantiate start laser for players
		if(start == null)
        {
            // Pieces are parented at local position zero so the beam follows this object's
            // movement and rotation, and each is recreated whenever it is found null.
            start = Instantiate(laserStart) as GameObject;
            start.transform.parent = transform;
            start.transform.localPosition = Vector2.zero;
        }

        //Instantiate middle laser for players
        if(middle == null)
        {
            middle = Instantiate(laserMiddle) as GameObject;
            middle.transform.parent = transform;
            middle.transform.localPosition = Vector2.zero;
        }

        //shoots a ray forward
        float distance = 20f;
        float maxdistance = distance;

        Vector2 direction = transform.right;

        RaycastHit2D hit = Physics2D.Raycast(transform.position, direction, distance);
        //this inside the ray cast, it detects if there is something
        if(hit.collider != null)
        {
            if (hit.collider.CompareTag("Obstacles"))
            {
                // The effect uses the hit object's position, read before that object is destroyed.
                Instantiate(CollisionSFX, hit.transform.position, transform.rotation);
                Destroy(hit.collider.gameObject);
            }

            // Beam length becomes the hit distance; on a miss it stays at the full 20.
            maxdistance = Vector2.Distance(hit.point, transform.position);

            if (end == null)
            {
                end = Instantiate(laserEnd) as GameObject;
                end.transform.parent = transform;
                end.transform.localPosition = Vector2.zero;
            }
        }
        //if we miss something
        else
        {
            if(end != null)
            {
                Destroy(end);
            }
        }

        // Example: a hit at 8 units with a start piece 1 unit wide gives the middle an x-scale of
        // 7, centred at local x 4.
        float beginOffset = start.GetComponent<Renderer>().bounds.size.x;
        middle.transform.localScale = new Vector3(maxdistance - beginOffset, middle.transform.localScale.y, middle.transform.localScale.z);
        middle.transform.localPosition = new Vector2(maxdistance / 2, 0);

        if(end != null)
        {
            end.transform.localPosition = new Vector2(maxdistance, 0);
        }
	}
}
