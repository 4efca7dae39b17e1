// Stand-in for the Unity engine (UnityEngine), the host that runs the game's scripts: only what
// they call, and Engine, the engine's own part of playing a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	public class Object {
		public string name;

		// The object and all below it leave the scene at the end of the frame.
		public static void Destroy(Object obj){
			Engine.doomed.Add((GameObject)obj);
		}

		public static Object Instantiate(Object original,Vector3 position,Quaternion rotation){
			GameObject clone=new GameObject(original.name+"(Clone)");
			clone.transform.position=position;
			return clone;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components=new List<Component>();
		public readonly Transform transform;
		public int layer;
		public bool activeSelf { get; private set; }

		public GameObject(string name){
			this.name=name;
			activeSelf=true;
			transform=AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Collider collider { get { return GetComponent<Collider>(); } }

		// In the scene, and active along with every parent.
		internal bool live { get { return Engine.scene.Contains(this)&&activeSelf&&(transform.parent==null||transform.parent.gameObject.live); } }

		internal bool IsBelow(GameObject root){
			for(Transform t=transform;t!=null;t=t.parent){
				if(t.gameObject==root) return true;
			}
			return false;
		}

		public void SetActive(bool value){
			activeSelf=value;
		}

		public T AddComponent<T>() where T:Component,new(){
			T c=new T();
			c.gameObject=this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T:Component{
			foreach(Component c in components){
				if(c is T t) return t;
			}
			return null;
		}

		public static GameObject Find(string name){
			return Engine.scene.Find(g=>g.name==name&&g.live);
		}

		public void SendMessage(string methodName,object value=null){
			Engine.Deliver(new List<GameObject>{this},methodName,value);
		}

		public void BroadcastMessage(string methodName,object value=null){
			Engine.Deliver(Engine.scene.FindAll(g=>g.IsBelow(this)),methodName,value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return gameObject.collider; } }
	}

	public class Behaviour : Component {
		public bool enabled=true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken,started;

		public void Invoke(string methodName,float time){
			Engine.At(Time.realtimeSinceStartup+time/Time.timeScale,()=>Engine.Call(this,methodName,null));
		}

		public void StartCoroutine(IEnumerator routine){
			Engine.Resume(routine);
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Transform parent;

		public Vector3 position {
			get { return parent==null?localPosition:parent.position+localPosition; }
			set { localPosition=parent==null?value:value-parent.position; }
		}
	}

	public class Collider : Component {
		public bool enabled=true;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play(){
			isPlaying=true;
		}
	}

	public record struct Vector3(float x,float y,float z){
		public static Vector3 operator+(Vector3 a,Vector3 b){ return new Vector3(a.x+b.x,a.y+b.y,a.z+b.z); }
		public static Vector3 operator-(Vector3 a,Vector3 b){ return new Vector3(a.x-b.x,a.y-b.y,a.z-b.z); }
		public static Vector3 operator*(Vector3 a,float d){ return new Vector3(a.x*d,a.y*d,a.z*d); }
		public static Vector3 zero { get { return new Vector3(0,0,0); } }
		public float magnitude { get { return MathF.Sqrt(x*x+y*y+z*z); } }

		// Steps from current toward target by at most maxDistanceDelta, never past it.
		public static Vector3 MoveTowards(Vector3 current,Vector3 target,float maxDistanceDelta){
			Vector3 d=target-current;
			return d.magnitude<=maxDistanceDelta?target:current+d*(maxDistanceDelta/d.magnitude);
		}

		public override string ToString(){ return "("+x+", "+y+", "+z+")"; }
	}

	public record struct Color(float r,float g,float b,float a){
		public static Color white { get { return new Color(1,1,1,1); } }
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public static class Time {
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale { get; set; }=1;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds){
			this.seconds=seconds;
		}
	}

	public class WaitForSecondsRealtime {
		internal readonly float seconds;

		public WaitForSecondsRealtime(float time){
			seconds=time;
		}
	}

	public static class Resources {
		// The game's art is not in the project: a blank placeholder of that name.
		public static Object Load(string path){
			return new Object{name=path};
		}
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string,int> ints=new Dictionary<string,int>();

		public static int GetInt(string key){
			return ints.TryGetValue(key,out int v)?v:0;
		}

		public static void SetInt(string key,int value){
			ints[key]=value;
		}

		public static void DeleteAll(){
			ints.Clear();
		}
	}

	// The engine's own part: a new scene, the fields a scene file sets, and one frame of play.
	public static class Engine {
		internal static readonly List<GameObject> scene=new List<GameObject>();
		internal static readonly List<GameObject> doomed=new List<GameObject>();
		static readonly List<(float at,Action act)> due=new List<(float,Action)>();

		public static void NewScene(){
			scene.Clear();
			doomed.Clear();
			due.Clear();
			Time.realtimeSinceStartup=0;
			Time.timeScale=1;
		}

		// Fields by name and value, as a scene file sets them.
		public static void Set(Object target,params object[] fields){
			for(int i=0;i<fields.Length;i+=2){
				target.GetType().GetField((string)fields[i],BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic).SetValue(target,fields[i+1]);
			}
		}

		// Awake of every new behaviour before any Start, Start before the first Update, then what
		// the clock has made due (Invoke, coroutines); destroyed objects leave last.
		public static void Frame(float seconds){
			Time.realtimeSinceStartup+=seconds;
			var now=due.ToArray();
			List<MonoBehaviour> live=new List<MonoBehaviour>();
			foreach(GameObject g in scene){
				if(g.live) foreach(Component c in g.components) if(c is MonoBehaviour b) live.Add(b);
			}
			foreach(MonoBehaviour b in live){
				if(!b.awoken){ b.awoken=true; Call(b,"Awake",null); }
			}
			foreach(MonoBehaviour b in live){
				if(b.enabled&&!b.started){ b.started=true; Call(b,"Start",null); }
			}
			foreach(MonoBehaviour b in live){
				if(b.enabled&&b.started) Call(b,"Update",null);
			}
			foreach(var d in now){
				if(d.at<=Time.realtimeSinceStartup){ due.Remove(d); d.act(); }
			}
			foreach(GameObject d in doomed) scene.RemoveAll(g=>g.IsBelow(d));
			doomed.Clear();
		}

		internal static void At(float at,Action act){
			due.Add((at,act));
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its seconds of game
		// time (never while the time scale is zero), WaitForSecondsRealtime its real seconds.
		internal static void Resume(IEnumerator routine){
			if(routine.MoveNext()){
				WaitForSeconds w=routine.Current as WaitForSeconds;
				WaitForSecondsRealtime r=routine.Current as WaitForSecondsRealtime;
				At(Time.realtimeSinceStartup+(r!=null?r.seconds:w==null?0:w.seconds/Time.timeScale),()=>Resume(routine));
			}
		}

		internal static bool Call(Component c,string name,object value){
			MethodInfo m=c.GetType().GetMethod(name,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
			if(m==null) return false;
			m.Invoke(c,m.GetParameters().Length==0?null:new[]{value});
			return true;
		}

		internal static void Deliver(List<GameObject> objects,string name,object value){
			bool received=false;
			foreach(GameObject g in objects){
				if(!g.live) continue;
				foreach(Component c in g.components.ToArray()){
					if(c is MonoBehaviour&&Call(c,name,value)) received=true;
				}
			}
			if(!received) Console.WriteLine("SendMessage "+name+" has no receiver!");
		}
	}
}
