using UnityEngine;

public class PlayerEndless : MonoBehaviour {
    public static bool IsDead;

    // Use this for initialization
    void Start () {
        IsDead = false;
    }

    // Update is called once per frame
    void Update () {
        //dead once the last little rocket is lost
        if (GetComponentsInChildren<LittleRocksCollision>().Length == 0)
        {
            IsDead = true;
        }
    }
}
