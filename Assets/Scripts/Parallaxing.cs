using UnityEngine;

public class Parallaxing : MonoBehaviour {

    public Transform[] backgrounds;
    private float[] parallaxScales;
    public float smoothing = 1f;
    private Transform cam;
    private Vector3 previousCamPos;
    //makes the background a bit more 3D
    void Awake()
    {
        // Set in Awake so cam is ready before Start reads it. Camera.main needs a camera tagged
        // MainCamera.
        cam = Camera.main.transform;
    }

	// Use this for initialization
	void Start () {
        previousCamPos = cam.position;
        parallaxScales = new float[backgrounds.Length];
        //assigns the right speed of background
        for (int i = 0; i < backgrounds.Length; i++)
        {
            // Scale is the negated z. A layer at z -2 gets scale 2 and moves 2 left when the
            // camera moves 1 right. A positive z gives a negative scale.
            parallaxScales[i] = backgrounds[i].position.z * -1;
        }
	}
	
	// Update is called once per frame
	void Update () {
        //change the background depending on the difference between the camera and the position of the background
        for (int i = 0; i < backgrounds.Length; i++)
        {
            float parallax = (previousCamPos.x - cam.position.x) * parallaxScales[i];
            float backgroundTargetPosX = backgrounds[i].position.x + parallax;
            Vector3 backgroundTargetPos = new Vector3(backgroundTargetPosX, backgrounds[i].position.y, backgrounds[i].position.z);
            // Eases toward the target instead of snapping. Smoothing 1 at 60 fps covers about a
            // sixtieth of the offset each frame.
            backgrounds[i].position = Vector3.Lerp(backgrounds[i].position, backgroundTargetPos, smoothing * Time.deltaTime);
        }
        // Stored after the loop so every layer uses the same camera delta this frame.
        previousCamPos = cam.position;
    }
}
