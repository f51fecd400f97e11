using UnityEngine;
using System.Collections;

/// <summary>
/// Every 8 seconds, moves Up, Deco and Down together 2 units up or down at random.
/// </summary>
public class MoveTrail : MonoBehaviour {
    Vector3 target;
    public GameObject Up;
    public GameObject Deco;
    public GameObject Down;

    int move = 0;
	// Use this for initialization
	void Start () {
        //Start the coroutine that calls two coroutines, depending on a random index
        StartCoroutine("MoveOneTrail");



    }
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator MoveOneTrail()
    {
        // The integer Range excludes its maximum, so rand is only 0 or 1 and exactly one branch
        // runs.
        var rand = UnityEngine.Random.Range(0, 2);
        Debug.Log("Random : " + rand);
        //if the random is at zero, call coroutine 1
        if (rand == 0)
        {
            StartCoroutine("MoveUpTrail");
            Debug.Log("Move Up");
        }
        //otherwise call coroutine two
        else if (rand == 1)
        {
            StartCoroutine("MoveDownTrail");
            Debug.Log("Move Down");
        }

        // Restarts itself after 8 seconds. Each move lasts about 0.2 seconds, so two moves never
        // overlap on the shared move counter.
        yield return new WaitForSeconds(8f);
        //start cotoutine one again 
        StartCoroutine("MoveOneTrail");
    }

    /// <summary>
    /// Positions are never put back, so the trails drift by 2 units per cycle in whichever
    /// direction comes up.
    /// </summary>
    IEnumerator MoveUpTrail()
    {
        // move runs 0 then 1, giving two 1-unit steps 0.1 seconds apart. Resetting it to 0 lets
        // the next call move again.
        while (move <= 1)
        {
            yield return new WaitForSeconds(0.1f);
            //take the position of the up, deco and down asset that have the trails
            target = Up.transform.position;
            //change its position to make it go up
            target.y += 1;
            //reset its position
            Up.transform.position = target;
            //do the same thing for the other assets 
            target = Deco.transform.position;
            target.y += 1;
            Deco.transform.position = target;
            target = Down.transform.position;
            target.y += 1;
            Down.transform.position = target;
            move++;
        }
        //put the move index at zero so that it may move again next time it s called
        move = 0;
    }

        /// <summary>
        /// Mirror of MoveUpTrail, using the same shared counter.
        /// </summary>
        IEnumerator MoveDownTrail()
    {
        while (move <= 1)
        {
            yield return new WaitForSeconds(0.1f);
            //same thing, but in minus y
            target = Up.transform.position;
            target.y -= 1;
            Up.transform.position = target;
            target = Deco.transform.position;
            target.y -= 1;
            Deco.transform.position = target;
            target = Down.transform.position;
            target.y -= 1;
            Down.transform.position = target;
            move++;
        }
            move = 0;
    }
}
