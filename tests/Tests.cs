/*
 * Tests the scene scripts against the stubbed engine. Each test rebuilds the world with
 * Example.Scene, which empties the static GameObject.all and SceneManager.loaded, so the tests
 * depend on that reset and not on fresh instances. Time.time is not reset, but the stub stores
 * each invoke as the current Time.time plus its delay, so delays stay relative. Time moves only
 * through Example.Play, in 0.1 s frames, and each test reads textures, scene lists, positions and
 * rotations back through GameObject.Find.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Tests
{
	static Material MaterialOf(string name) => GameObject.Find(name).GetComponent<MeshRenderer>().material;

	[Fact]
	public void GazeSwitchesAfterTwoSecondsUnlessLookedAway()
	{
		var hotspot = Example.Scene();
		var sphere = MaterialOf("Sphere");
		var ring = GameObject.Find("Loading");
		// A single frame runs each script's Start before the pointer events arrive.
		Example.Play(0.1f);
		hotspot.OnPointerEnter(null);
		Assert.True(ring.activeSelf);
		Example.Play(1.5f);
		hotspot.OnPointerExit(null);
		Assert.False(ring.activeSelf);
		hotspot.OnPointerEnter(null);
		// 1.9 s gives no texture, and one more 0.1 s frame reaches 2.0 s; the stub's 1e-4
		// tolerance absorbs the float drift from adding 0.1 twenty times.
		Example.Play(1.9f);
		Assert.Null(sphere.mainTexture);
		Example.Play(0.1f);
		Assert.Equal("sci00002/2-2", sphere.mainTexture.name);
		Assert.Equal(["2-2"], SceneManager.loaded);
	}

	[Fact]
	public void ClickSwitchesAtOnceAndKeepsTextureOutsideLevels()
	{
		var hotspot = Example.Scene();
		var ring = GameObject.Find("Loading");
		var texture = MaterialOf("Sphere").mainTexture = new Texture();
		// Level 5 differs from the level 2 set by Scene; the test expects the Sphere texture set
		// above to stay unchanged while the scene still switches.
		hotspot.level = 5;
		hotspot.OnPointerClick(null);
		Assert.False(ring.activeSelf);
		Assert.Same(texture, MaterialOf("Sphere").mainTexture);
		Assert.Equal(["2-2"], SceneManager.loaded);
	}

	[Fact]
	public void RingFillsOverTwoSecondsAndRestartsWhenHidden()
	{
		Example.Scene();
		var ring = GameObject.Find("Loading");
		Example.Play(0.1f);
		Assert.False(ring.activeSelf);
		ring.SetActive(true);
		// After 1 s the ring is switched off and on again, and the 1.5 s that follow give 0.75 =
		// 1.5 / 2, checked to three decimals, so the earlier second must not count.
		Example.Play(1);
		ring.SetActive(false);
		ring.SetActive(true);
		Example.Play(1.5f);
		Assert.Equal(0.75f, MaterialOf("Loading").GetFloat("_Progress"), 3);
		// That adds up to 2.1 s since the restart, past the 2 s fill, and the ring is expected to
		// be hidden.
		Example.Play(0.6f);
		Assert.False(ring.activeSelf);
	}

	[Fact]
	public void BillboardTurnsToCameraUpsideDown()
	{
		var hotspot = Example.Scene();
		Example.Play(0.1f);
		// The stub's LookAt stores target minus position: the camera at the origin minus the
		// hotspot at (0, 0, 10) gives (0, 0, -10), and up is (0, -1, 0).
		Assert.Equal(new Quaternion { forward = new Vector3(0, 0, -10), up = new Vector3(0, -1, 0) }, hotspot.transform.rotation);
	}

	[Fact]
	public void StartLoadsItsScene()
	{
		Example.Scene();
		Example.Play(0.1f);
		Assert.Equal(["1-1"], SceneManager.loaded);
	}

	[Fact]
	public void ProjectMenuLoadsByIndexAndKeepsItself()
	{
		Example.Scene();
		Example.Play(0.1f);
		var menu = GameObject.Find("chosse").GetComponent<JumpToProject>();
		// Each jump must leave exactly one scene loaded, because Single throws otherwise; the stub
		// names a scene loaded by index with its number, so the four names join to "1234".
		var loaded = string.Concat(new Action[] { menu.jumpTo1, menu.jumpTo2, menu.jumpTo3, menu.jumpTo4 }.Select(jump => { jump(); return SceneManager.loaded.Single(); }));
		Assert.Equal("1234", loaded);
		Assert.NotNull(GameObject.Find("chosse"));
		// The Single loads removed every object that was not kept, so Sphere is gone while chosse
		// remains.
		Assert.Null(GameObject.Find("Sphere"));
	}

	[Fact]
	public void WorldEventLogs()
	{
		var log = new System.IO.StringWriter();
		// The stub's Debug.Log writes to Console, so this writer catches the log; Trim drops the
		// trailing newline.
		Console.SetOut(log);
		Example.Scene().gameObject.AddComponent<Worldmethod>().LogWorldEvent(null);
		Assert.Equal("as", log.ToString().Trim());
	}

	[Fact]
	public void PanoramaTogglesAndSchedules()
	{
		var panel = Example.Scene().gameObject.AddComponent<button1>();
		var world = MaterialOf("World");
		var canvas = GameObject.Find("Canvas").transform;
		panel.change();
		Assert.Equal("sci00001/1-2", world.mainTexture.name);
		Assert.Equal(new Vector3(99, 11.2f, 11.2f), canvas.position);
		panel.ScheduleChange();
		// After 1.9 s the texture is still unchanged, and the next 0.1 s frame reaches the 2 s
		// mark at which the texture and canvas position are expected to change.
		Example.Play(1.9f);
		Assert.Equal("sci00001/1-2", world.mainTexture.name);
		Example.Play(0.1f);
		Assert.Equal("sci00001/1-1", world.mainTexture.name);
		Assert.Equal(new Vector3(-100, 3.2f, -7.5f), canvas.position);
	}

	[Fact]
	public void SpawnClonesCanvasAtPos2WithOwnRotation()
	{
		var hotspot = Example.Scene();
		Example.Play(0.1f);
		hotspot.gameObject.AddComponent<button1>().SpawnCanvas();
		var clone = GameObject.Find("Canvas(Clone)").transform;
		Assert.Equal(new Vector3(99, 11.2f, 11.2f), clone.position);
		// The clone is expected to take the hotspot's rotation, which the first frame has already
		// set.
		Assert.Equal(hotspot.transform.rotation, clone.rotation);
	}
}
