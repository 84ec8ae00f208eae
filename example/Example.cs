// The start: plays the engine's part.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Example
{
	/// <summary>
	/// Clears the static object and scene lists first, so each call, one per test included, starts
	/// from an empty world; tests and Main find these objects with GameObject.Find by name, so
	/// renaming one breaks those lookups.
	/// </summary>
	public static Button Scene()
	{
		GameObject.all.Clear();
		SceneManager.loaded.Clear();
		new GameObject("Main Camera").AddComponent<Camera>().gameObject.AddComponent<Utils>().startToLoad = "1-1";
		new GameObject("Reticle");
		new GameObject("Loading").AddComponent<MeshRenderer>().gameObject.AddComponent<Loading>();
		new GameObject("Sphere").AddComponent<MeshRenderer>();
		new GameObject("World").AddComponent<MeshRenderer>();
		new GameObject("Canvas");
		new GameObject("chosse").AddComponent<JumpToProject>();
		var hotspot = new GameObject("Hotspot");
		// The camera stays at the origin, so the hotspot sits 10 units ahead of it; the billboard
		// test expects a forward of (0, 0, -10) from this.
		hotspot.transform.position = new Vector3(0, 0, 10);
		hotspot.AddComponent<LookAtCamera>();
		var button = hotspot.AddComponent<Button>();
		(button.level, button.JumpToScene, button.NowScene) = (2, "2-2", "1-1");
		return button;
	}

	public static void Play(float seconds)
	{
		// Runs Math.Round(seconds * 10) frames of 0.1 s: Play(1.9f) runs 19 frames and moves
		// Time.time by about 1.9.
		for (var i = 0; i < System.Math.Round(seconds * 10); i++) MonoBehaviour.Frame(0.1f);
	}

	public static void Main()
	{
		string Scenes() => "scenes: " + string.Join(", ", SceneManager.loaded);
		var hotspot = Scene();
		Play(1);
		hotspot.OnPointerEnter(null);
		Play(1);
		hotspot.OnPointerExit(null);
		Debug.Log("Looked away after 1 s; " + Scenes());
		hotspot.OnPointerEnter(null);
		// Play(2) runs 20 frames, which reaches the 2 s mark.
		Play(2);
		Debug.Log("Gazed 2 s: " + GameObject.Find("Sphere").GetComponent<MeshRenderer>().material.mainTexture.name + ", " + Scenes());
		var panel = hotspot.gameObject.AddComponent<button1>();
		panel.change();
		panel.SpawnCanvas();
		Debug.Log("World: " + GameObject.Find("World").GetComponent<MeshRenderer>().material.mainTexture.name);
		hotspot.gameObject.AddComponent<Worldmethod>().LogWorldEvent(null);
		GameObject.Find("chosse").GetComponent<JumpToProject>().jumpTo3();
		Debug.Log(Scenes());
	}
}
