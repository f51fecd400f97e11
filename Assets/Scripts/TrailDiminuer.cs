using UnityEngine;

public class TrailDiminuer : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Fires only with a trigger Collider2D on one side and a Rigidbody2D on one.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log("TRAIL COLLISION");
    }


}
