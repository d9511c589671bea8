/*
 * Builds the dentist level's objects through DentistLevel, then drives the engine's frame loop
 * with Engine.Run and calls the pointer handlers directly, in the order a player would: click each
 * germ, hover the brush, hover the cavity, then hover each tooth. After each stage it prints one
 * DentistManager.progress flag. At the end it prints whether the level-complete object is active
 * and the saved levelAvailable value. DentistLevel's helpers give each object a RectTransform and
 * a parent, so a child's position is its parent's position plus its own offset.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The start: does the engine's part for the dentist level, as its scene would, then plays it.
DentistLevel level=new DentistLevel();
PointerEventData pointer=new PointerEventData();
// The first frame sends Start to every component before any handler is called. With 0.02 s frames,
// Run(0.1f) plays five frames, because the loop stops 0.001 s short of the target.
Engine.Run(0.1f);
foreach(GermsScript germ in level.germs) germ.OnPointerClick(pointer);
Console.WriteLine("Germs cleared, step 1: "+DentistManager.progress[1]);
Engine.Run(2.5f);
level.brush.OnPointerEnter(pointer);
Engine.Run(5f);
level.brush.OnPointerExit(pointer);
Console.WriteLine("Teeth brushed, step 2: "+DentistManager.progress[2]);
level.cavity.OnPointerEnter(pointer);
// The cavity test sees step 0 set after a little over 3 s of hover in all, so 3.5 s is enough.
Engine.Run(3.5f);
Console.WriteLine("Cavity filled, step 0: "+DentistManager.progress[0]);
foreach(TeethScript tooth in level.teeth) tooth.OnPointerEnter(pointer);
Engine.Run(4f);
Console.WriteLine("Teeth pulled, step 3: "+DentistManager.progress[3]);
// The dentist test shows the complete object turning on one frame after the last flag is set, so
// one more short run is needed before the check.
Engine.Run(0.1f);
Console.WriteLine("Level complete: "+level.manager.lvlCOmplete.activeSelf+", levelAvailable "+PlayerPrefs.GetInt("levelAvailable"));

/// <summary>
/// The dentist level's objects, created and wired as its scene would; the art is blank.
/// </summary>
public class DentistLevel {
	/// <summary>
	/// Field initializers run in order before the constructor body, so the audio handler and the
	/// manager exist before any other object.
	/// </summary>
	public AudioHandler audio=AddAudio();
	public DentistManager manager=Add<DentistManager>("DentistManager", null);
	public GermsScript[] germs=new GermsScript[3];
	public ToothBrush brush;
	public CavityDentist cavity;
	public TeethScript[] teeth=new TeethScript[2];

	public DentistLevel(){
		manager.lvlCOmplete=Hidden("LevelComplete");
		Transform germsParent=new GameObject("Germs", typeof(RectTransform)).transform;
		Image germsBar=Add<Image>("GermsBar", null);
		for(int i=0;i<germs.Length;i++) {
			germs[i]=Add<GermsScript>("Germ"+i, germsParent);
			germs[i].bar=germsBar;
			germs[i].sprt=Sprites(4);
		}
		brush=Add<ToothBrush>("ToothBrush", Add<Transform>("BrushPanel", Add<Transform>("BrushScreen", null)));
		brush.upper=Sprites(4);
		brush.lower=Sprites(4);
		brush.brushFill=Sprites(1);
		brush.upperImage=Add<Image>("Upper", null);
		brush.lowerImage=Add<Image>("Lower", null);
		brush.brush=Add<Image>("Brush", null);
		brush.anim=Add<Animator>("BrushAnimation", null);
		cavity=Add<CavityDentist>("Cavity", Add<Transform>("CavityPanel", null));
		cavity.toothFill=Sprites(3);
		cavity.barSprites=Sprites(3);
		cavity.image=Add<Image>("Tooth", null);
		cavity.bar=Add<Image>("CavityBar", null);
		cavity.toothHealty=Add<Image>("ToothHealthy", null);
		// The healthy tooth starts fully transparent; the cavity test expects alpha 1 once the
		// fill is done.
		cavity.toothHealty.color=new Color(1, 1, 1, 0);
		Transform teethRow=Add<Transform>("TeethRow", Add<Transform>("TeethPanel", null));
		for(int i=0;i<teeth.Length;i++) {
			teeth[i]=Add<TeethScript>("Tooth"+i, teethRow);
			teeth[i].anim=Add<Animator>("ToothAnimation"+i, null);
			teeth[i].CounterPart=Hidden("CounterPart"+i);
			teeth[i].tUpperFinal=Add<Image>("UpperFinal"+i, null);
		}
	}

	// The audio handler with 36 blank clips and 4 blank effect prefabs.
	public static AudioHandler AddAudio(){
		// The AudioSource is added by the GameObject constructor, so it already exists when the
		// handler component is created.
		AudioHandler handler=new GameObject("Audio", typeof(AudioSource)).AddComponent<AudioHandler>();
		handler.clips=new AudioClip[36];
		for(int i=0;i<handler.clips.Length;i++) handler.clips[i]=new AudioClip { name="Clip"+i };
		handler.animat=new GameObject[4];
		for(int i=0;i<handler.animat.Length;i++) handler.animat[i]=Hidden("Effect"+i);
		return handler;
	}

	// A UI object under the parent holding the component; for a Transform, the object's own.
	public static T Add<T>(string name, Transform parent) where T : Component {
		GameObject go=new GameObject(name, typeof(RectTransform));
		// A null parent leaves the object at the root, where its position is its own local
		// position.
		go.transform.parent=parent;
		// For Transform, the object's existing transform is returned instead of adding a second
		// one. Add<Transform>("BrushPanel", ...) therefore yields the panel that the brush is
		// parented to.
		return typeof(T)==typeof(Transform) ? go.transform as T : go.AddComponent<T>();
	}

	public static GameObject Hidden(string name){
		GameObject go=new GameObject(name);
		go.SetActive(false);
		return go;
	}

	public static Sprite[] Sprites(int count){
		Sprite[] sprites=new Sprite[count];
		// Each sprite is a distinct object, so tests can compare the shown sprite with
		// Assert.Same.
		for(int i=0;i<count;i++) sprites[i]=new Sprite { name="Sprite"+i };
		return sprites;
	}
}
