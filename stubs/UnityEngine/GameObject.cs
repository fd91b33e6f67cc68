// Stands in for the Unity engine: GameObject, Component, MonoBehaviour and the placeholder assets.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object
	{
		public string name;
		public override string ToString() { return name; }
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class GameObject : Object
	{
		private bool _active = true;
		private List<Component> _components = new List<Component>();

		public GameObject( string name ) { this.name = name; }

		public bool activeSelf { get{ return _active; } }

		public void SetActive( bool value )
		{
			if( value == _active ) { return; }
			_active = value;
			Host.Print( ( value ? "show " : "hide " ) + name );
		}

		public Component AddComponent( Type type )
		{
			var component = (Component)Activator.CreateInstance( type );
			component.gameObject = this;
			_components.Add( component );
			Host.Register( component );
			return component;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent( typeof( T ) ); }
		public T GetComponent<T>() { return _components.OfType<T>().FirstOrDefault(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		// Calls the method of that name, private ones too, after the given seconds of game time.
		public void Invoke( string methodName, float time ) { Host.Schedule( this, methodName, time ); }
		// Drops the pending Invoke calls of that name on this behaviour, or all of them.
		public void CancelInvoke( string methodName ) { Host.Cancel( this, methodName ); }
		public void CancelInvoke() { Host.Cancel( this, null ); }
	}

	public static class Resources
	{
		// There are no assets: a blank placeholder named by its path.
		public static T Load<T>( string path ) where T : Object, new() { return new T { name = path }; }
	}
}
