/*
 * Offers an event-system callback that only logs a fixed message.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class Worldmethod : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    public	void LogWorldEvent(BaseEventData arg0)	{
        Debug.Log("as");
    }
}
