// A plain stand-in for the Unity engine, not Unity itself: the objects, the components and the
// frame loop that the game's scripts rely on, with only the members they call. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Not Unity: the host's part, for the start and the tests. Each frame: Start once for new
	/// components, Update for the enabled ones active in the hierarchy, then invokes and coroutines.
	/// </summary>
	public static class Engine {
		internal const float frameTime=0.02f;
		internal static List<GameObject> objects=new List<GameObject>();
		internal static List<Routine> routines=new List<Routine>();
		internal static int frame;

		// Plays frames until that much game time has passed.
		public static void Run(float seconds){
			float end=Time.time+seconds-0.001f;
			while(Time.time<end){
				frame++;
				Time.time=frame*frameTime;
				foreach(MonoBehaviour b in Live()) if(!b.started) {
					b.started=true;
					b.Send("Start");
				}
				foreach(MonoBehaviour b in Live()) if(b.started) b.Send("Update");
				foreach(Routine r in routines.ToArray()) r.Step();
			}
		}

		// Removes every GameObject, invoke and coroutine, and sets the clock back (tests).
		public static void Reset(){
			objects.Clear();
			routines.Clear();
			frame=0;
			Time.time=0;
		}

		// Checked one at a time, so a component hidden by an earlier one in the frame is skipped.
		static IEnumerable<MonoBehaviour> Live(){
			foreach(GameObject o in objects.ToArray())
				foreach(MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
					if(b.enabled && o && o.activeInHierarchy) yield return b;
		}
	}

	/// <summary>
	/// A coroutine or an invoke: runs to its next yield, then waits a frame or its WaitForSeconds.
	/// A coroutine stops when its owner's GameObject is inactive; an invoke goes on.
	/// </summary>
	class Routine {
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator body;
		internal bool keepWhileInactive;
		float wakeAt;
		int frame=-1;

		internal void Step(){
			if(!Engine.routines.Contains(this)) return;
			if(!owner.gameObject || !keepWhileInactive && !owner.gameObject.activeInHierarchy) {
				Engine.routines.Remove(this);
				return;
			}
			if(frame==Engine.frame || Time.time<wakeAt) return;
			frame=Engine.frame;
			if(!body.MoveNext()) {
				Engine.routines.Remove(this);
				return;
			}
			WaitForSeconds wait=body.Current as WaitForSeconds;
			wakeAt=Time.time+(wait==null ? 0 : wait.seconds);
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get { return Engine.frameTime; } }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds){
			this.seconds=seconds;
		}
	}

	public class Object {
		public string name;
		internal bool destroyed;

		// False once destroyed, as in Unity.
		public static implicit operator bool(Object o){
			return o!=null && !o.destroyed;
		}

		// The clone is a new GameObject named as Unity names it, at the given position.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			GameObject clone=new GameObject(original.name+"(Clone)");
			clone.transform.position=position;
			return clone;
		}

		public static void Destroy(Object obj){
			obj.destroyed=true;
			Engine.objects.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object {
		internal List<Component> components=new List<Component>();
		private bool active=true;

		public GameObject(string name, params Type[] components){
			this.name=name;
			transform=components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject=this;
			Engine.objects.Add(this);
			foreach(Type type in components) if(type!=typeof(RectTransform)) AddComponent(type);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent==null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value){
			active=value;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		// Adds what RequireComponent names first; Awake runs at once.
		public Component AddComponent(Type type){
			foreach(RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach(Type t in required.types) if(!components.Any(t.IsInstanceOfType)) AddComponent(t);
			Component component=(Component)Activator.CreateInstance(type);
			component.gameObject=this;
			components.Add(component);
			(component as MonoBehaviour)?.Send("Awake");
			return component;
		}

		public static GameObject Find(string name){
			return Engine.objects.Find(o => o.name==name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled=true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Calls a message or an invoked method by name, public or not.
		internal object Send(string methodName){
			MethodInfo method=GetType().GetMethod(methodName, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
			return method?.Invoke(this, null);
		}

		public void Invoke(string methodName, float time){
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate){
			Begin(methodName, Repeat(methodName, time, repeatRate), true);
		}

		public void CancelInvoke(string methodName){
			Engine.routines.RemoveAll(r => r.owner==this && r.keepWhileInactive && r.name==methodName);
		}

		IEnumerator Repeat(string methodName, float time, float repeatRate){
			yield return new WaitForSeconds(time);
			while(true) {
				Send(methodName);
				if(repeatRate<=0) yield break;
				yield return new WaitForSeconds(repeatRate);
			}
		}

		public void StartCoroutine(IEnumerator routine){
			Begin(null, routine, false);
		}

		public void StartCoroutine(string methodName){
			Begin(methodName, (IEnumerator)Send(methodName), false);
		}

		// Only coroutines started by that name are stopped, as in Unity.
		public void StopCoroutine(string methodName){
			Engine.routines.RemoveAll(r => r.owner==this && !r.keepWhileInactive && r.name==methodName);
		}

		// Runs to the first yield at once.
		void Begin(string name, IEnumerator body, bool keepWhileInactive){
			Routine routine=new Routine { owner=this, name=name, body=body, keepWhileInactive=keepWhileInactive };
			Engine.routines.Add(routine);
			routine.Step();
		}

		public static void print(object message){
			Console.WriteLine(message);
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;

		// The parents' positions added up; rotation and scale are not modelled.
		public Vector3 position {
			get { return parent==null ? localPosition : parent.position+localPosition; }
			set { localPosition=parent==null ? value : value-parent.position; }
		}

		// A direct child by name, active or not.
		public Transform Find(string name){
			return Engine.objects.Find(o => o.transform.parent==this && o.name==name)?.transform;
		}
	}

	public class RectTransform : Transform {
	}
}
