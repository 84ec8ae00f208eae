using UnityEngine;

public class button1 : MonoBehaviour {

    Vector3 pos1 = new Vector3(-100f, 3.2f, -7.5f);
    Vector3 pos2 = new Vector3(99f, 11.2f, 11.2f);
    bool firstShown = true;
    // Use this for initialization

    void Start () {
	
	}
	
    void Update () {
	
	}

    public void ScheduleChange()
    {
        // The two-second delay matches the Loading ring's fill time.
        Invoke("change", 2.0f);
    }

    public void change()
    {
        Debug.Log("CHange");
        // firstShown starts true, so the first call shows 1-2 with the canvas at pos2, and the next
        // restores 1-1 at pos1.
        if (firstShown)
        {
            GameObject.Find("World").GetComponent<MeshRenderer>().material.mainTexture = (Texture)Resources.Load("sci00001/1-2");
            GameObject.Find("Canvas").transform.position = pos2;
            firstShown = false;
        }
        else
        {
            GameObject.Find("World").GetComponent<MeshRenderer>().material.mainTexture = (Texture)Resources.Load("sci00001/1-1");
            GameObject.Find("Canvas").transform.position = pos1;
            firstShown = true;
        }
    }

    public void SpawnCanvas()
    {
        Instantiate(Resources.Load("Canvas"), pos2, gameObject.transform.rotation);
    }
}
