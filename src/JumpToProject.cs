/*
 * Loads a scene by build index, replacing the current one, from four public methods that can be
 * wired to UI events; on start it keeps the object named chosse alive across those loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Google.ProtocolBuffers;
public class JumpToProject : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        DontDestroyOnLoad(GameObject.Find("chosse"));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    public void jumpTo1()
    {
        Debug.Log("Jump 1");
        SceneManager.LoadScene(1);
    }

    public void jumpTo2()
    {
        Debug.Log("Jump 2");
        SceneManager.LoadScene(2);
    }

    public void jumpTo3()
    {
        Debug.Log("Jump 3");
        SceneManager.LoadScene(3);
    }

    public void jumpTo4()
    {
        Debug.Log("Jump 4");
        SceneManager.LoadScene(4);
    }
}
