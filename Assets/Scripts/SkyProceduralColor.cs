using UnityEngine;

/// <summary>
/// Start and Update are empty; this only holds a material reference.
/// </summary>
public class SkyProceduralColor : MonoBehaviour {

    public Material myMaterial;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
