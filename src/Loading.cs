/*
 * Fills a _Progress shader value from 0 to 1 over two seconds, then hides itself; disabling resets
 * the timer so each showing starts empty.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
    private float time = 0;

    void Start () {
        gameObject.SetActive(false);
    }

	void Update () {
        time += Time.deltaTime;
        gameObject.GetComponent<MeshRenderer>().material.SetFloat("_Progress", time / 2.0f);
        if (time >= 2)
        {
            time = 0.0f;
            gameObject.SetActive(false);
        }
    }
    void OnDisable()
    {
        time = 0.0f;
    }
}
