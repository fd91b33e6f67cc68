// Stands in for the Unity engine: its virtual clock and frame loop. Nothing sleeps; time moves only by Advance.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host
	{
		public const double FrameTime = 1.0 / 60.0;
		// Where the stand-in prints what a player would see or hear.
		public static TextWriter Out = Console.Out;

		private class Call { public MonoBehaviour Target; public string Method; public double Due; public long Order; }

		private static List<Component> _components = new List<Component>();
		private static List<Call> _calls = new List<Call>();
		private static long _frame = 0;
		private static long _order = 0;

		public static double Now { get{ return _frame * FrameTime; } }
		public static IReadOnlyList<Component> Components { get{ return _components; } }

		internal static void Print( string line ) { Out.WriteLine( line ); }
		internal static void Register( Component component ) { _components.Add( component ); }

		internal static void Schedule( MonoBehaviour target, string method, float seconds )
		{
			_calls.Add( new Call { Target = target, Method = method, Due = Now + seconds, Order = _order++ } );
		}

		internal static void Cancel( MonoBehaviour target, string method )
		{
			_calls.RemoveAll( c => c.Target == target && ( method == null || c.Method == method ) );
		}

		// Starts the scene as Unity loads it: Awake on every component, then Start on every component.
		public static void Start()
		{
			foreach( var component in _components.ToList() ) { _send( component, "Awake" ); }
			foreach( var component in _components.ToList() ) { _send( component, "Start" ); }
		}

		// Quits as Unity does: OnApplicationQuit on every component.
		public static void Quit()
		{
			foreach( var component in _components.ToList() ) { _send( component, "OnApplicationQuit" ); }
		}

		// Runs frames of 1/60 s: Update on the components of active objects, then each due Invoke
		// in due-time, then call order.
		public static void Advance( double seconds )
		{
			long frames = (long)Math.Round( seconds / FrameTime );
			for( long f = 0; f < frames; f++ ) {
				_frame++;
				foreach( var component in _components.ToList() ) {
					if( component.gameObject.activeSelf ) { _send( component, "Update" ); }
				}
				var due = _calls.Where( c => c.Due <= Now + 1e-9 ).OrderBy( c => c.Due ).ThenBy( c => c.Order ).ToList();
				foreach( var call in due ) {
					// A call that an earlier one in this frame cancelled is no longer queued.
					if( !_calls.Remove( call ) ) { continue; }
					_send( call.Target, call.Method );
				}
			}
		}

		public static void Reset()
		{
			_components.Clear();
			_calls.Clear();
			_frame = 0;
			Application.loadedLevelName = null;
		}

		private static void _send( object target, string name )
		{
			MethodInfo method = null;
			for( var type = target.GetType(); method == null && type != null; type = type.BaseType ) {
				method = type.GetMethod( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null );
			}
			if( method == null ) { return; }
			try {
				method.Invoke( target, null );
			} catch( TargetInvocationException e ) {
				// Unity logs an exception in a script and goes on with the next frame.
				Debug.LogError( target.GetType().Name + "." + name + ": " + e.InnerException );
			}
		}
	}
}
