/*
 * Spawns the smoke trail chosen in the smoke menu. Start loads the saved choice into
 * SmokeChooser.SmokeNumber, then CharacterLoad instantiates the matching prefab under the Rocket
 * object.
 */
using UnityEngine;

public class SmokeLoader : MonoBehaviour {

    public GameObject SmokeBlue;
    public GameObject SmokeRed;
    public GameObject SmokeGreen;

    private SpriteRenderer myRenderer;

    void Start()
    {
        // The current static value is the fallback when nothing has been saved.
        SmokeChooser.SmokeNumber = PlayerPrefs.GetInt("Smoke",SmokeChooser.SmokeNumber);
        myRenderer = gameObject.GetComponent<SpriteRenderer>();
        CharacterLoad();
    }

    void CharacterLoad()
    {
        if (SmokeChooser.SmokeNumber == 1)
        {
            // This needs an object named Rocket in the scene. Setting parent keeps the spawn point
            // (-12, 0, 0) in world space.
            GameObject instance = Instantiate(SmokeBlue, new Vector3(-12f, 0f, 0f), Quaternion.identity) as GameObject;
            instance.transform.parent = GameObject.Find("Rocket").transform;
        }
        else if (SmokeChooser.SmokeNumber == 2)
        {
            GameObject instance = Instantiate(SmokeRed, new Vector3(-12f, 0f, 0f), Quaternion.identity) as GameObject;
            instance.transform.parent = GameObject.Find("Rocket").transform;
        }
        else if (SmokeChooser.SmokeNumber == 3)
        {
            GameObject instance = Instantiate(SmokeGreen, new Vector3(-12f, 0f, 0f), Quaternion.identity) as GameObject;
            instance.transform.parent = GameObject.Find("Rocket").transform;
        }
        else
        {
            // Any other number falls back to blue smoke, including 0, which is what you get when
            // nothing was ever chosen or saved.
            GameObject instance = Instantiate(SmokeBlue, new Vector3(-12f, 0f, 0f), Quaternion.identity) as GameObject;
            instance.transform.parent = GameObject.Find("Rocket").transform;
        }
    }
}
