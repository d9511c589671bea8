/*
 * Drives the nose-job level end to end in an engine test. The constructor builds a NoseJobDrop
 * target and one NoseJobDrag per name in a fixed order, with ids counting from 1. Step replays one
 * drag-and-drop onto the target, advances time and reads the static current id that all tools
 * share. The first fact walks the tools in order and checks the scene after each one; the second
 * checks that a tool used out of turn changes nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static DentistLevel;

public class NoseJobTests : EngineTest {
	NoseJobDrop nose;
	/// <summary>
	/// Keyed by the names in the constructor's order array, so Step and the facts can look up each
	/// tool by name.
	/// </summary>
	Dictionary<string, NoseJobDrag> tools=new Dictionary<string, NoseJobDrag>();

	public NoseJobTests(){
		AddAudio();
		nose=new GameObject("Nose").AddComponent<NoseJobDrop>();
		nose.injectionOnNose=Hidden("InjectionOnNose");
		nose.faceCover=Hidden("FaceCover");
		nose.noseLine=Hidden("NoseLine");
		nose.opener1=Hidden("Opener1");
		nose.opener2=Hidden("Opener2");
		nose.woundCut=Hidden("WoundCut");
		nose.noseBoneTilted=Tweened("NoseBoneTilted");
		// The first fact finds this child by name under the tilted bone and checks that it
		// switches off.
		Hidden("sppp").transform.parent=nose.noseBoneTilted.transform;
		nose.crackBone=Tweened("CrackBone");
		nose.boneSupport=Hidden("BoneSupport");
		nose.healingPasteView4=Tweened("HealingPasteView4");
		nose.nosePlasterCov=Hidden("NosePlasterCov");
		nose.view2=Hidden("View2");
		nose.view3=Hidden("View3");
		nose.view4=Hidden("View4");
		nose.lvlComplete=Hidden("LevelComplete");
		nose.faceLight=Tweened("FaceLight");
		// A tool's position here gives its id: Tissue is 1, Cover 4, Plaster 16. Id 5 is never
		// dragged, so the Cover step expects 6.
		string[] order={ "Tissue", "pencil", "Injection", "Cover", "", "Spirit Cleaner", "Cutter", "Opener 1", "Opener 2", "Spac", "LubeTube", "BoneSupport", "Stiches", "TubeView4", "RollOfPlaster", "Plaster" };
		for(int i=0;i<order.Length;i++) {
			NoseJobDrag tool=Tweened(order[i]).AddComponent<NoseJobDrag>();
			tool.gameObject.AddComponent<Image>();
			tool.id=i+1;
			tools[order[i]]=tool;
		}
		nose.injectionDraggable=tools["Injection"].gameObject;
		tools["Stiches"].wound=Add<Image>("Wound", null);
		tools["Stiches"].stitches=Sprites(3);
		// This is longer than each 1.3 s wait of the stitching steps.
		tools["Stiches"].GetComponent<iTweenAnimation>().time=5f;
		tools["Plaster"].plasters=new[] { Hidden("Strip0"), Hidden("Strip1") };
		Engine.Run(0.02f);
	}

	// An object whose move plays when something enables it: 10 units down in 0.5 s.
	static GameObject Tweened(string name){
		iTweenAnimation tween=new GameObject(name).AddComponent<iTweenAnimation>();
		tween.offset=new Vector3(0, -10, 0);
		tween.time=0.5f;
		tween.enabled=false;
		return tween.gameObject;
	}

	// Drags the tool onto the nose and waits; returns the id of the tool to use next.
	int Step(string name, float wait){
		NoseJobDrag tool=tools[name];
		// The calls run in the same order as a real drag: begin, move, enter and drop on the nose,
		// then end.
		tool.OnBeginDrag(pointer);
		tool.OnDrag(pointer);
		nose.OnPointerEnter(pointer);
		nose.OnDrop(pointer);
		tool.OnEndDrag(pointer);
		Engine.Run(wait);
		return NoseJobDrag.currentActveItemID;
	}

	[Fact]
	public void TheToolsInOrderCompleteTheOperation(){
		Assert.Equal(2, Step("Tissue", 3.1f));
		Assert.Equal(new Vector3(), tools["Tissue"].transform.position);
		Assert.Equal(3, Step("pencil", 1.1f));
		Assert.True(nose.noseLine.activeSelf);
		Assert.Equal(4, Step("Injection", 1.1f));
		Assert.False(nose.injectionOnNose.activeSelf);
		Assert.True(nose.injectionDraggable.activeSelf);
		Assert.Equal(6, Step("Cover", 1.1f));
		Assert.True(nose.faceCover.activeSelf);
		// The expected -10 is the offset Tweened gives, so this checks that the face light's move
		// has played.
		Assert.Equal(-10f, nose.faceLight.transform.position.y, 3);
		Assert.Equal(7, Step("Spirit Cleaner", 2.1f));
		Assert.False(nose.view2.activeSelf);
		Assert.Equal(8, Step("Cutter", 1.6f));
		Assert.True(nose.woundCut.activeSelf && nose.view2.activeSelf);
		Assert.Equal(9, Step("Opener 1", 0));
		Assert.True(nose.opener1.activeSelf);
		Assert.Equal(10, Step("Opener 2", 1.3f));
		Assert.True(nose.opener2.activeSelf && nose.view3.activeSelf);
		// Spac leaves the id at 10 until its animation ends. After 1.6 s more the child is off,
		// and LubeTube (11) then moves the id straight to 12.
		Assert.Equal(10, Step("Spac", 0));
		Transform sppp=nose.noseBoneTilted.transform.Find("sppp");
		Assert.True(sppp.gameObject.activeSelf);
		Engine.Run(1.6f);
		Assert.False(sppp.gameObject.activeSelf);
		Assert.True(tools["Spac"].GetComponent<Image>().enabled);
		Assert.Equal(12, Step("LubeTube", 1.6f));
		Assert.Equal(-10f, nose.crackBone.transform.position.y, 3);
		Assert.Equal(13, Step("BoneSupport", 1.1f));
		Assert.True(nose.boneSupport.activeSelf && nose.view4.activeSelf);
		NoseJobDrag stiches=tools["Stiches"];
		// There are three stitching passes: the first two keep the id at 13, and the third shows
		// the last of the three sprites and moves the id to 14.
		Assert.Equal(13, Step("Stiches", 1.3f));
		Assert.Same(stiches.stitches[0], stiches.wound.sprite);
		Assert.False(stiches.GetComponent<iTweenAnimation>().enabled);
		Assert.Equal(13, Step("Stiches", 1.3f));
		Assert.Equal(14, Step("Stiches", 1.3f));
		Assert.Same(stiches.stitches[2], stiches.wound.sprite);
		Assert.Equal(15, Step("TubeView4", 1.3f));
		Assert.Equal(-10f, nose.healingPasteView4.transform.position.y, 3);
		Assert.Equal(16, Step("RollOfPlaster", 0.5f));
		Assert.True(nose.nosePlasterCov.activeSelf);
		NoseJobDrag plaster=tools["Plaster"];
		// Each Plaster drop shows one strip, and only the second one completes the level.
		Step("Plaster", 0.5f);
		Assert.True(plaster.plasters[0].activeSelf);
		Assert.Equal(new Vector3(), plaster.transform.position);
		Assert.False(nose.lvlComplete.activeSelf);
		Step("Plaster", 0.5f);
		Assert.True(plaster.plasters[1].activeSelf && nose.lvlComplete.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("levelAvailable"));
	}

	[Fact]
	public void AToolOutOfTurnCannotBeDragged(){
		// Cutter is id 7 while 1 is expected, so the id stays at 1, nothing is selected and the
		// tool is back at the origin.
		Assert.Equal(1, Step("Cutter", 1.6f));
		Assert.Null(NoseJobDrag.selfID);
		Assert.False(nose.woundCut.activeSelf);
		Assert.Equal(new Vector3(), tools["Cutter"].transform.position);
	}
}
