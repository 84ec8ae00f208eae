using UnityEngine;

public class LookAtCamera : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Passing down as the up hint rolls the object 180 degrees around its forward axis.
        transform.LookAt(Camera.main.transform.position, -Vector3.up);
	}
}
