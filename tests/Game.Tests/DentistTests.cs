/*
 * Checks each of the dentist level's four steps on its own, and then that setting all four
 * progress flags shows the level-complete object and saves levelAvailable 3. Each fact builds a
 * fresh level on an empty engine and calls handlers directly, with Engine.Run standing for held
 * time.
 */
using UnityEngine;
using Xunit;

public class DentistTests : EngineTest {
	DentistLevel level;

	public DentistTests(){
		level=new DentistLevel();
		// One frame runs every Start, so each fact begins with the level's objects set up.
		Engine.Run(0.02f);
	}

	[Fact]
	public void GermsHopAndTheThirdClickCompletesStep1(){
		// After 2.1 s the first germ is expected to have left its starting local position.
		Engine.Run(2.1f);
		Assert.NotEqual(new Vector3(), level.germs[0].transform.localPosition);
		level.germs[0].OnPointerClick(pointer);
		level.germs[1].OnPointerClick(pointer);
		Engine.Run(0.02f);
		Assert.False(level.germs[0].gameObject.activeSelf);
		// After two of the three germs are clicked, the shared bar shows sprite 2.
		Assert.Same(level.germs[2].sprt[2], level.germs[2].bar.sprite);
		Assert.False(DentistManager.progress[1]);
		level.germs[2].OnPointerClick(pointer);
		Assert.True(DentistManager.progress[1]);
		Assert.False(level.germs[2].transform.parent.gameObject.activeSelf);
	}

	[Fact]
	public void BrushingWaitsForThePasteThenCompletesStep2(){
		GameObject panel=level.brush.transform.parent.gameObject;
		Assert.False(panel.activeSelf);
		level.brush.OnPointerEnter(pointer);
		// The first hover comes before the brush panel is shown, and brushing has not begun 2.6 s
		// later.
		Engine.Run(2.6f);
		Assert.True(panel.activeSelf);
		Assert.Null(level.brush.upperImage.sprite);
		level.brush.OnPointerEnter(pointer);
		Engine.Run(0.5f);
		// Leaving after 0.5 s pauses brushing; 5 s away still leaves step 2 unset.
		level.brush.OnPointerExit(pointer);
		Engine.Run(5f);
		Assert.False(DentistManager.progress[2]);
		level.brush.OnPointerEnter(pointer);
		// Hovering again reaches upper sprite 2 after 1.5 s and lower sprite 3 after 4.6 s. Step 2
		// is then set and the brush screen is hidden.
		Engine.Run(1.5f);
		Assert.Same(level.brush.upper[2], level.brush.upperImage.sprite);
		Engine.Run(3.1f);
		Assert.Same(level.brush.lower[3], level.brush.lowerImage.sprite);
		Assert.True(DentistManager.progress[2]);
		Assert.False(panel.transform.parent.gameObject.activeSelf);
	}

	[Fact]
	public void LeavingTheCavityPausesTheFillUntil3sOfHover(){
		level.cavity.OnPointerEnter(pointer);
		Engine.Run(2f);
		level.cavity.OnPointerExit(pointer);
		// Two seconds of hover shows fill sprite 1, and leaving keeps it there.
		Assert.Same(level.cavity.toothFill[1], level.cavity.image.sprite);
		Engine.Run(2f);
		level.cavity.OnPointerEnter(pointer);
		Engine.Run(0.9f);
		Assert.False(DentistManager.progress[0]);
		Engine.Run(0.2f);
		Assert.True(DentistManager.progress[0]);
		Assert.Equal(1f, level.cavity.toothHealty.color.a);
		Assert.False(level.cavity.transform.parent.gameObject.activeSelf);
	}

	[Fact]
	public void TwoFallenTeethCompleteStep3(){
		level.teeth[0].OnPointerEnter(pointer);
		level.teeth[0].OnPointerExit(pointer);
		level.teeth[0].OnPointerEnter(pointer);
		Assert.Equal("Rench", level.teeth[0].anim.state);
		Engine.Run(3.6f);
		Assert.Equal(1, TeethScript.done);
		// Once done, the tooth has dropped more than 100 units below its row.
		Assert.True(level.teeth[0].transform.localPosition.y < -100);
		Assert.True(level.teeth[0].CounterPart.activeSelf);
		Assert.False(DentistManager.progress[3]);
		level.teeth[1].OnPointerEnter(pointer);
		Engine.Run(3.6f);
		Assert.True(DentistManager.progress[3]);
		Assert.False(level.teeth[1].transform.parent.parent.gameObject.activeSelf);
	}

	[Fact]
	public void AllFourStepsCompleteTheLevel(){
		// The flags are set directly; one flag short, the complete object stays hidden.
		DentistManager.progress[0]=DentistManager.progress[1]=DentistManager.progress[2]=true;
		Engine.Run(0.1f);
		Assert.False(level.manager.lvlCOmplete.activeSelf);
		DentistManager.progress[3]=true;
		Engine.Run(0.02f);
		Assert.True(level.manager.lvlCOmplete.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("levelAvailable"));
	}
}
