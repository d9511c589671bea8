/*
 * Plays the happy teeth, spa and kitten care levels with their objects built by hand, dragging
 * tools through EngineTest.Drag or hovering. It checks the popups, effects and progress flags each
 * step leaves. Objects the level scripts need are made hidden first with DentistLevel's helpers.
 * Where the shown code itself would set a flag or show an object, the fact sets it directly.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static DentistLevel;

public class LevelTests : EngineTest {
	[Fact]
	public void HappyTeethToolsCompleteTheLevel(){
		// The audio handler is built first; the mouth-wash step is expected to leave a clone of
		// effect prefab 2.
		AddAudio();
		DropHappyTeeth mouth=new GameObject("Mouth").AddComponent<DropHappyTeeth>();
		mouth.flossPop=Hidden("FlossPop");
		mouth.brushPop=Hidden("BrushPop");
		mouth.brushAnim=new GameObject("BrushAnimation", typeof(Animator));
		mouth.foamOBJ=new GameObject("Foam", typeof(HappyTeethBrushing));
		mouth.mouthWash=Hidden("MouthWash");
		mouth.lvlComplete=Hidden("LevelComplete");
		// One frame runs every Start before any drag; SpaManager and ManagerSceneKittenCare
		// allocate their progress arrays only there.
		Engine.Run(0.02f);
		// With the default hold of 0, Engine.Run plays no frame, so the drop comes right after the
		// pointer enters.
		Drag(new GameObject("Water").AddComponent<HappyDragAble>(), mouth);
		Assert.False(mouth.foamOBJ.activeSelf);
		Assert.True(DropHappyTeeth.progress[0]);
		Drag(new GameObject("Floss").AddComponent<HappyDragAble>(), mouth);
		Assert.True(mouth.flossPop.activeSelf);
		Drag(new GameObject("MouthWash").AddComponent<HappyDragAble>(), mouth);
		Assert.True(mouth.mouthWash.activeSelf);
		// The mouth wash shows at once and is hidden again within 4.1 s, with step 2 set.
		Engine.Run(4.1f);
		Assert.False(mouth.mouthWash.activeSelf);
		Assert.True(DropHappyTeeth.progress[2]);
		Assert.NotNull(GameObject.Find("Effect2(Clone)"));
		mouth.BrushClick();
		Engine.Run(2.9f);
		Assert.False(mouth.brushPop.activeSelf);
		// The brush popup appears between 2.9 s and 3.1 s after BrushClick.
		Engine.Run(0.2f);
		Assert.True(mouth.brushPop.activeSelf);
		Assert.Equal("New State", mouth.brushAnim.GetComponent<Animator>().state);
		Assert.False(mouth.lvlComplete.activeSelf);
		// Set by the floss popup's own content, which is not in this project.
		DropHappyTeeth.progress[1]=true;
		Engine.Run(0.02f);
		Assert.True(mouth.lvlComplete.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("levelAvailable"));
	}

	[Fact]
	public void SpaToolsTakeTheirSteps(){
		AddAudio();
		// The manager must exist before the first frame, so that its Start allocates the five
		// flags.
		new GameObject("SpaManager", typeof(SpaManager));
		DropZoneSPA face=new GameObject("Face").AddComponent<DropZoneSPA>();
		face.cucumber=new[] { Hidden("Cucumber0"), Hidden("Cucumber1") };
		face.foamAnimation=new GameObject("FoamAnimation");
		face.soapFoam=Hidden("SoapFoam");
		face.shampooFoam=Hidden("ShampooFoam");
		face.stainHair=new GameObject("StainHair");
		face.stainFace=new GameObject("StainFace");
		face.faceDrop=Hidden("FaceDrop");
		face.popUpSoap=Hidden("PopUpSoap");
		face.popUpShampoo=Hidden("PopUpShampoo");
		face.rubbingTowel=Hidden("RubbingTowel");
		face.popUpTowel=Hidden("PopUpTowel");
		Engine.Run(0.02f);
		// Entering with no tool being dragged shows no popup.
		face.OnPointerEnter(pointer);
		Assert.False(face.popUpSoap.activeSelf || face.popUpShampoo.activeSelf || face.popUpTowel.activeSelf);
		Drag(new GameObject("Soap").AddComponent<ShowerScript>(), face);
		Assert.True(face.popUpSoap.activeSelf);
		Drag(new GameObject("Shampoo").AddComponent<ShowerScript>(), face);
		Assert.True(face.popUpShampoo.activeSelf);
		ShowerScript shower=new GameObject("Shower").AddComponent<ShowerScript>();
		// Shown by the soap popup's own content, which is not in this project.
		face.soapFoam.SetActive(true);
		// A 1.5 s hold leaves the soap foam in place.
		Drag(shower, face, 1.5f);
		Assert.True(face.soapFoam.activeSelf);
		// A 2.1 s hold clears foam and stain, sets step 0, and makes 2 the next tool.
		Drag(shower, face, 2.1f);
		Assert.False(face.soapFoam.activeSelf || face.stainFace.activeSelf);
		Assert.True(SpaManager.progress[0]);
		Assert.Equal(2, ShowerScript.currentActveItemID);
		face.shampooFoam.SetActive(true);
		Drag(shower, face, 2.1f);
		Assert.False(face.shampooFoam.activeSelf || face.stainHair.activeSelf);
		Assert.True(SpaManager.progress[1]);
		Assert.Equal(3, ShowerScript.currentActveItemID);
		face.faceDrop.SetActive(true);
		Drag(new GameObject("Towel").AddComponent<ShowerScript>(), face);
		Assert.True(face.rubbingTowel.activeSelf);
		Engine.Run(2.1f);
		Assert.False(face.rubbingTowel.activeSelf);
		// The implicit bool operator gives false here, so the face drop has been destroyed.
		Assert.False(face.faceDrop);
		Assert.True(SpaManager.progress[2]);
		// After the towel the next tool is 5, not 4.
		Assert.Equal(5, ShowerScript.currentActveItemID);
		ShowerScript cucumber=new GameObject("Cucumber").AddComponent<ShowerScript>();
		Drag(cucumber, face);
		Assert.True(face.cucumber[0].activeSelf);
		Assert.False(SpaManager.progress[4]);
		// The second cucumber drag shows the second slice and sets step 4.
		Drag(cucumber, face);
		Assert.True(face.cucumber[1].activeSelf && SpaManager.progress[4]);
	}

	[Fact]
	public void HoveringTheLipstickCompletesKittenCareStep2(){
		new GameObject("Manager", typeof(ManagerSceneKittenCare));
		// The lipstick sits under LipsPanel so the fact can check that the panel is hidden at the
		// end.
		LipStickScript lipstick=Add<LipStickScript>("LipStick", Add<Transform>("LipsPanel", null));
		lipstick.upper=Sprites(4);
		lipstick.bar=Sprites(4);
		lipstick.upperImage=Add<Image>("Lips", null);
		lipstick.barImage=Add<Image>("Bar", null);
		Engine.Run(0.02f);
		lipstick.OnPointerEnter(pointer);
		Engine.Run(0.02f);
		Assert.Same(lipstick.upper[1], lipstick.upperImage.sprite);
		Assert.Same(lipstick.bar[1], lipstick.barImage.sprite);
		// The lips reach sprite 2 by about 1.2 s and sprite 3 by about 3.1 s. Step 2 is set only
		// by about 4.6 s.
		Engine.Run(1.2f);
		Assert.Same(lipstick.upper[2], lipstick.upperImage.sprite);
		Engine.Run(1.9f);
		Assert.Same(lipstick.upper[3], lipstick.upperImage.sprite);
		Assert.False(ManagerSceneKittenCare.progress[2]);
		Engine.Run(1.5f);
		Assert.True(ManagerSceneKittenCare.progress[2]);
		Assert.False(lipstick.transform.parent.gameObject.activeSelf);
	}
}
