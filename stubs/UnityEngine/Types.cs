// A plain stand-in for the Unity engine, not Unity itself: its values, assets and built-in
// components, with only the members the game's scripts call. Nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){
			this.x=x;
			this.y=y;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){
			this.x=x;
			this.y=y;
			this.z=z;
		}
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x+b.x, a.y+b.y, a.z+b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.x-b.x, a.y-b.y, a.z-b.z); }
		public static Vector3 operator -(Vector3 a){ return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d){ return new Vector3(a.x*d, a.y*d, a.z*d); }
		public static implicit operator Vector3(Vector2 v){ return new Vector3(v.x, v.y, 0); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t){
			return a+(b-a)*Math.Clamp(t, 0f, 1f);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static readonly Quaternion identity=new Quaternion { w=1 };
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a){
			this.r=r;
			this.g=g;
			this.b=b;
			this.a=a;
		}
	}

	public struct Rect {
		public float x, y, width, height;
	}

	public static class Random {
		static System.Random random=new System.Random();
		public static float Range(float min, float max){
			// This never returns max, because NextDouble is always below 1. Unity's float Range
			// can also return max.
			return min+(float)random.NextDouble()*(max-min);
		}
	}

	public static class Screen {
		/// <summary>
		/// Both sizes stay 0 until SetResolution is called, whereas Unity reports the real screen
		/// size.
		/// </summary>
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static void SetResolution(int width, int height, bool fullscreen){
			Screen.width=width;
			Screen.height=height;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints=new Dictionary<string, int>();
		public static void SetInt(string key, int value){
			ints[key]=value;
		}
		public static int GetInt(string key){
			return ints.GetValueOrDefault(key);
		}
		public static void Save(){
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
	public class RequireComponent : Attribute {
		public Type[] types;
		public RequireComponent(params Type[] types){
			this.types=types;
		}
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class Mesh : Object {
		public Vector3[] vertices;
		public int[] triangles;
		Vector2[] uvs;
		// Rejected, as in Unity, unless it holds one UV a vertex.
		public Vector2[] uv {
			get { return uvs; }
			set { if(value.Length==vertices.Length) uvs=value; }
		}
		public Vector3[] normals;
	}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class MeshRenderer : Component {
	}

	public class Camera : Behaviour {
		/// <summary>
		/// The rect defaults to all zeros here, whereas a Unity camera starts with the full
		/// viewport 0, 0, 1, 1.
		/// </summary>
		public Rect rect;
	}

	// Marks its clip playing; nothing is heard.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play(){
			isPlaying=true;
		}
		public void Stop(){
			isPlaying=false;
		}
	}

	// Keeps the name of the state it plays; nothing moves.
	public class Animator : Behaviour {
		public string state;
		public void Play(string stateName){
			state=stateName;
		}
	}
}
