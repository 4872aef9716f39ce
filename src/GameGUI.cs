/*
 * Global registry mapping string ids to GUIVal entries, each holding a value getter and a
 * parameter callback; game code registers them and GGUI widgets read or invoke them by id.
 */
using UnityEngine;
using System.Collections.Generic;
using App.Strings;

public class GameGUI : MonoBehaviour {
	
	public static Dictionary<string, GUIVal> Callbacks = new Dictionary<string, GUIVal>();
	
	/// <summary>
	/// Replaces only the getter of an existing entry, keeping its parameter callback.
	/// </summary>
	public static void Register(string id, GUIVal.ValueProvider vl){
		if(Callbacks.ContainsKey (id)){
			Callbacks[id].SetCallback(vl);
		} else {
			Callbacks.Add(id, new GUIVal(vl));
		}
	}
	
	/// <summary>
	/// Replaces any existing parameter callback, unlike RegisterPAdd which chains onto it, and logs
	/// the id.
	/// </summary>
	public static void RegisterP(string id, GUIVal.valwithparam vl){
		if(Callbacks.ContainsKey (id)){
			Callbacks[id].ParamCallback = vl;
			Debug.Log(StringTable.lits() + id);
		} else {
			Callbacks.Add(id, new GUIVal(vl));
		}
	}
	public static void RegisterPAdd(string id, GUIVal.valwithparam vl){
		if(Callbacks.ContainsKey (id)){
			Callbacks[id].ParamCallback += vl;
		} else {
			Callbacks.Add(id, new GUIVal(vl));
		}
	}
	
	/// <summary>
	/// The params array is passed on as the callback's argument list; unregistered ids are ignored.
	/// </summary>
	public static void Call(string id, params object[] param){
		if(Callbacks.ContainsKey (id)){
			Callbacks[id].ParamCallback(param);
		}
	}
	
	/// <summary>
	/// Returns null for unregistered ids.
	/// </summary>
	public static object Get(string id){
		if(Callbacks.ContainsKey (id)){
			return Callbacks[id].Callback();
		}
		return null;
	}
	/// <summary>
	/// Returns null for unregistered ids, which GGUI widgets then hold as their Value.
	/// </summary>
	public static GUIVal GetVal(string id){
		if(Callbacks.ContainsKey (id)){
			return Callbacks[id];
		}
		return null;
	}

	public class GUIVal {
		public ValueProvider Callback;
		public valwithparam ParamCallback;
		public GUIVal (ValueProvider _v){
			Callback = _v;
		}
		public GUIVal (valwithparam _v){
			ParamCallback = _v;
		}
		public void SetCallback(ValueProvider _v){
			Callback = _v;
		}
		/// <summary>
		/// Returns null when only a parameter callback was registered.
		/// </summary>
		public object GetValue(){
			if (Callback == null){
				return null;
			}
			return Callback();
		}
		
		public delegate object ValueProvider();
		public delegate void valwithparam(params object[] v);
	}
}
