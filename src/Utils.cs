/*
 * On start, adds the scene named by startToLoad on top of the current scene without unloading it.
 */
using UnityEngine;
using UnityEngine.UI;
using Google.ProtocolBuffers;

using UnityEngine.SceneManagement;


public class Utils : MonoBehaviour {

    public string startToLoad;

	void Start () {
        SceneManager.LoadScene(startToLoad, LoadSceneMode.Additive);
    }
	
	void Update () {
	    
	}
}
