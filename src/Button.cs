/*
 * Switches scenes when the user gazes at or clicks this object. Entering shows the reticle's
 * Loading child and schedules change after 2 seconds. Leaving hides it and cancels the pending
 * call. A click runs change at once. change retextures the Sphere from the level's resource
 * folder, then additively loads JumpToScene and unloads NowScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Button : MonoBehaviour, IPointerClickHandler,IPointerEnterHandler, IPointerExitHandler
{
    public string JumpToScene;
    public string NowScene;
    public int level;

	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnPointerClick(PointerEventData eventData) 
    {

        change();
        GameObject.Find("/GvrMain/Head/Main Camera/Reticle").transform.Find("Loading").gameObject.SetActive(false);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        GameObject.Find("/GvrMain/Head/Main Camera/Reticle").transform.Find("Loading").gameObject.SetActive(true);
        // The 2-second delay matches the time Loading takes to fill its _Progress from 0 to 1.
        Invoke("change", 2.0f);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        GameObject.Find("/GvrMain/Head/Main Camera/Reticle").transform.Find("Loading").gameObject.SetActive(false);
        CancelInvoke();
    }

    void change()
    {
        Debug.Log("Change Scene");
        // Levels other than 2, 3 or 4 skip the retexture and only swap scenes.
        switch (level)
        {
            case 2:
                GameObject.Find("Sphere").GetComponent<MeshRenderer>().material.mainTexture = (Texture)Resources.Load("sci00002/" + JumpToScene);
                break;
            case 3:
                GameObject.Find("Sphere").GetComponent<MeshRenderer>().material.mainTexture = (Texture)Resources.Load("sci00003/" + JumpToScene);
                break;
            case 4:
                GameObject.Find("Sphere").GetComponent<MeshRenderer>().material.mainTexture = (Texture)Resources.Load("sci00004/" + JumpToScene);
                break;
        }

        SceneManager.LoadScene(JumpToScene, LoadSceneMode.Additive);
        SceneManager.UnloadScene(NowScene);
    }
}
