/*
 * Exercises a RunScene by sending it messages and stepping Engine.Frame, checking the toy
 * counters, proximity hints, sliding panel, mistake and blood displays, target results and camera
 * shake. The constructor runs before every test. It clears PlayerPrefs, sets the static PublicData
 * and DataBinding values, builds the scene, steps one frame, and then gives counter 0 a total of 2
 * and activates it. Each test reads that shared static state, so they run one at a time.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization=true)]

public class RunTests {
	/// <summary>
	/// xUnit creates a new class instance for each Fact, so every test gets its own freshly built
	/// scene.
	/// </summary>
	readonly RunScene run;

	public RunTests(){
		PlayerPrefs.DeleteAll();
		// The target list holds toy types 7 and 3, and the current plane is 4; the hint test later
		// shows that a scene built on plane 3 gets no hint.
		PublicData.tarToyList=new List<int>{7,3};
		PublicData.isGameSus=false;
		DataBinding.SetInt("curPlane",4);
		run=new RunScene();
		Engine.Frame(0.02f);
		run.counts[0].SendMessage("SetTotal",2);
		run.counts[0].SendMessage("SetActive");
	}

	/// <summary>
	/// Two AddCount calls reach the total of 2 set in the constructor, which finishes counter 0.
	/// </summary>
	void Finish(){
		run.counts[0].SendMessage("AddCount");
		run.counts[0].SendMessage("AddCount");
	}

	[Fact]
	public void ToyTouchedByThePlayerCountsOnItsPanelAndLeaves(){
		run.toys[0].SendMessage("OnTriggerEnter",run.main.collider);
		// The second contact with the same toy still leaves the count at "1", so a repeated touch
		// before removal counts once.
		run.toys[0].SendMessage("OnTriggerEnter",run.main.collider);
		Assert.NotNull(GameObject.Find("toy0"));
		// The toy is still found until a frame passes, so its removal waits for the next frame.
		Engine.Frame(0.02f);
		Assert.Null(GameObject.Find("toy0"));
		Assert.Equal("1",run.countCurs[0].text);
	}

	[Fact]
	public void OtherLayerOrNonTargetToyCountsNothing(){
		GameObject other=new GameObject("rock");
		// A collider on a plain object that is not the player leaves toy0 in place and counts
		// nothing.
		run.toys[0].SendMessage("OnTriggerEnter",other.AddComponent<Collider>());
		// The player does remove toy3, but neither counter moves.
		run.toys[3].SendMessage("OnTriggerEnter",run.main.collider);
		Engine.Frame(0.02f);
		Assert.NotNull(GameObject.Find("toy0"));
		Assert.Null(GameObject.Find("toy3"));
		Assert.Equal("0",run.countCurs[0].text);
		Assert.Equal("0",run.countCurs[1].text);
	}

	[Fact]
	public void FinishedCounterShowsTickGreenEffectAndSoundOnce(){
		// Icon 7 maps to the zero-padded sprite name "wanju_07".
		run.counts[0].SendMessage("SetIcon",7);
		Assert.Equal("wanju_07",run.countIcons[0].spriteName);
		Assert.Equal("/2",run.countTotals[0].text);
		Assert.Equal(Vector3.zero,run.countBodies[0].transform.localPosition);
		// One count of two leaves the tick hidden and spawns no effect.
		run.counts[0].SendMessage("AddCount");
		Assert.Equal(0,run.countGous[0].alpha);
		Assert.Null(GameObject.Find("shouji(Clone)"));
		run.counts[0].SendMessage("AddCount");
		Assert.Equal(1,run.countGous[0].alpha);
		Assert.Equal(new Color(0.234375f,0.8984375f,0.1328125f,1),run.countCurs[0].color);
		Assert.Equal(run.countCurs[0].color,run.countTotals[0].color);
		Assert.True(run.missioncs.isPlaying);
		// Once the effect is destroyed, a third AddCount past the total spawns none, so it plays
		// only on finishing.
		Object.Destroy(GameObject.Find("shouji(Clone)"));
		Engine.Frame(0.02f);
		run.counts[0].SendMessage("AddCount");
		Assert.Null(GameObject.Find("shouji(Clone)"));
	}

	[Fact]
	public void DeactiveResetsAFinishedCounter(){
		Finish();
		// Deactive resets the text, colour and tick, moves the body to z 10000 and disables the
		// collider; SetActive lets the counter finish again.
		run.counts[0].SendMessage("Deactive");
		Assert.Equal("0",run.countCurs[0].text);
		Assert.Equal(Color.white,run.countCurs[0].color);
		Assert.Equal(0,run.countGous[0].alpha);
		Assert.Equal(10000,run.countBodies[0].transform.localPosition.z);
		Assert.False(run.counts[0].collider.enabled);
		run.counts[0].SendMessage("SetActive");
		Finish();
		Assert.Equal(1,run.countGous[0].alpha);
	}

	[Fact]
	public void HintShowsOnceWhenATargetToyIsNear(){
		Engine.Frame(0.02f);
		Assert.False(run.hints[0].activeSelf);
		run.main.transform.position=new Vector3(0,0,31);
		Engine.Frame(0.02f);
		Assert.True(run.hints[0].activeSelf);
		// Hiding the hint by hand keeps it hidden on later frames, so it is shown only once.
		run.hints[0].SetActive(false);
		Engine.Frame(0.02f);
		Assert.False(run.hints[0].activeSelf);
	}

	[Fact]
	public void NoHintWhilePausedOnAnotherPlaneOrForANonTarget(){
		PublicData.isGameSus=true;
		run.main.transform.position=new Vector3(0,0,250);
		Engine.Frame(0.02f);
		Assert.False(run.hints[0].activeSelf);
		PublicData.isGameSus=false;
		Engine.Frame(0.02f);
		Assert.True(run.hints[0].activeSelf);
		Assert.False(run.hints[3].activeSelf);
		DataBinding.SetInt("curPlane",3);
		RunScene other=new RunScene();
		other.main.transform.position=new Vector3(0,0,250);
		Engine.Frame(0.02f);
		Assert.False(other.hints[0].activeSelf);
	}

	[Fact]
	public void FirstPlayerContactSlidesThePanelIn(){
		// Contact disables the trigger, so only the first player contact starts the slide.
		run.show.SendMessage("OnTriggerEnter",run.main.collider);
		Assert.False(run.show.collider.enabled);
		// Partway through the slide, the panel y lies between -200 and -100; after another 0.5
		// seconds it rests at zero.
		Engine.Frame(0.25f);
		Assert.InRange(run.board.transform.localPosition.y,-200,-100);
		Engine.Frame(0.5f);
		Assert.Equal(Vector3.zero,run.board.transform.localPosition);
	}

	[Fact]
	public void MistakesTurnRedFromTheTotal(){
		run.bad.SendMessage("SetTotal",3);
		Assert.Equal("/3",run.badTotal.text);
		// At 2 of 3 the mistake text stays white; the third mistake turns it red.
		run.bad.SendMessage("AddCount");
		run.bad.SendMessage("AddCount");
		Assert.Equal("2",run.badCur.text);
		Assert.Equal(Color.white,run.badCur.color);
		run.bad.SendMessage("AddCount");
		Assert.Equal(new Color(1.0f,0.09765625f,0.09765625f,1.0f),run.badCur.color);
	}

	[Fact]
	public void BloodIsOnFromAwakeAndOffAtZero(){
		Assert.True(run.bloodOn.activeSelf);
		Assert.False(run.bloodOff.activeSelf);
		run.blood.SendMessage("SetBlood",0);
		Assert.False(run.bloodOn.activeSelf);
		Assert.True(run.bloodOff.activeSelf);
	}

	[Fact]
	public void TargetResultIsGreenWithTickWhenMetAndRedBelow(){
		run.target.SendMessage("SetIcon",7);
		run.target.SendMessage("SetCount",2);
		run.target.SendMessage("SetActive");
		Assert.Equal("wanju_07",run.tarIcon.spriteName);
		Assert.Equal(Vector3.zero,run.tarBody.transform.localPosition);
		Assert.True(run.target.GetComponent<NcAttachSound>().enabled);
		// A result of 1 below the count of 2 shows red with no tick; a result of 2 meets it.
		run.target.SendMessage("SetRe",1);
		Assert.Equal("1/",run.reL.text);
		Assert.Equal(new Color(1,0.09765625f,0.09765625f,1),run.tarL.color);
		Assert.Equal(0,run.tarGou.alpha);
		run.target.SendMessage("SetRe",2);
		Assert.Equal(new Color(0.234375f,0.8984375f,0.1328125f,1),run.reL.color);
		Assert.Equal(1,run.tarGou.alpha);
	}

	[Fact]
	public void ShakeJittersTheCameraThenPutsItBack(){
		Vector3 start=run.camera.transform.localPosition;
		// The first offset of (1,-1,0) is applied at once. Five 0.02 frames cover the 0.1
		// duration, and ten frames restore the start position.
		run.main.GetComponent<Allen>().StartCoroutine(run.camera.ShakePo(new Vector3(1,1,0),0.1f));
		Assert.Equal(start+new Vector3(1,-1,0),run.camera.transform.localPosition);
		for(int i=0;i<5;i++) Engine.Frame(0.02f);
		Assert.NotEqual(start,run.camera.transform.localPosition);
		for(int i=0;i<5;i++) Engine.Frame(0.02f);
		Assert.Equal(start,run.camera.transform.localPosition);
		// With timeScale at 0, the camera is at its start position after ten frames.
		Time.timeScale=0;
		run.main.GetComponent<Allen>().StartCoroutine(run.camera.ShakePo(new Vector3(1,1,0),0.1f));
		for(int i=0;i<10;i++) Engine.Frame(0.02f);
		Assert.Equal(start,run.camera.transform.localPosition);
	}
}
