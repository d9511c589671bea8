/*
 * Checks the shared helpers: audio play, stop and effect spawning, camera viewport fitting, and
 * the quad mesh. Each fact starts from an empty engine.
 */
using UnityEngine;
using Xunit;

public class CommonTests : EngineTest {
	[Fact]
	public void AudioHandlerPlaysStopsAndSpawnsEffects(){
		AudioHandler handler=DentistLevel.AddAudio();
		AudioSource source=handler.audio;
		Assert.Same(handler, AudioHandler.ado);
		AudioHandler.ado.PlayerA(5, true);
		Assert.Same(handler.clips[5], source.clip);
		Assert.True(source.isPlaying && source.loop);
		handler.PlayerA(6);
		Assert.False(source.loop);
		handler.StartCoroutine(handler.StopAudio(1));
		// StopAudio(1) still leaves the clip playing at 0.9 s, and it has stopped by 1.1 s.
		Engine.Run(0.9f);
		Assert.True(source.isPlaying);
		Engine.Run(0.2f);
		Assert.False(source.isPlaying);
		handler.AnimateA(1, new Vector3(2, 3, 0));
		Assert.Equal(new Vector3(2, 3, 0), GameObject.Find("Effect1(Clone)").transform.position);
	}

	[Fact]
	public void CameraResizerLetterboxesANarrowScreenAndPillarboxesAWideOne(){
		Screen.SetResolution(800, 600, false);
		Rect letterbox=Resized();
		Assert.Equal(1f, letterbox.width);
		// 800x600 gives a ratio of 1.333 against the target 16:9 (1.778). Height is 1.333/1.778 =
		// 0.75, centred at y = (1-0.75)/2 = 0.125.
		Assert.Equal(0.75f, letterbox.height, 4);
		Assert.Equal(0.125f, letterbox.y, 4);
		Screen.SetResolution(1920, 800, false);
		Rect pillarbox=Resized();
		Assert.Equal(1f, pillarbox.height);
		// 1920x800 gives a ratio of 2.4, so width is 1.778/2.4 = 0.7407, centred at x =
		// (1-0.7407)/2 = 0.1296.
		Assert.Equal(0.7407f, pillarbox.width, 4);
		Assert.Equal(0.1296f, pillarbox.x, 4);
	}

	static Rect Resized(){
		GameObject camera=new GameObject("Camera", typeof(Camera));
		camera.AddComponent<CameraResizer>().ratio=new Vector2(16, 9);
		// One frame runs the resizer's Start and Update before the rect is read.
		Engine.Run(0.02f);
		return camera.GetComponent<Camera>().rect;
	}

	[Fact]
	public void DrawQuadPutsAUnitQuadOnTheFilter(){
		GameObject quad=new GameObject("Quad");
		quad.AddComponent<DrawQuad>();
		Assert.NotNull(quad.GetComponent<MeshRenderer>());
		Engine.Run(0.02f);
		Mesh mesh=quad.GetComponent<MeshFilter>().mesh;
		Assert.Equal(8, mesh.vertices.Length);
		Assert.Equal(new Vector3(1, -1, 0), mesh.vertices[3]);
		Assert.Equal(new[] { 0, 1, 2, 3, 2, 1 }, mesh.triangles);
		Assert.Equal(8, mesh.uv.Length);
	}
}
