// Does the host's part: passes on the player's taps as typed commands, one a line.
//   wait S             advance S seconds of game time
//   call PATH [ARG..]  call a public method; a returned value is printed as get prints it
//   set PATH VALUE     set a public field or property
//   get PATH           print PATH = value
// PATH starts with STATIC or the short or full class name of a component that the scene holds
// once, then members and [i] indexes.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Example {
	public static class Commands
	{
		/// <summary>
		/// Public members only, instance and static alike, so one lookup serves both a component
		/// root and the STATIC root.
		/// </summary>
		const BindingFlags MEMBERS = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

		// A place that a path names: its type, and how to read and write it.
		class Slot
		{
			public Type Type;
			/// <summary>
			/// Each Get calls its owner's Get again, so every read walks the path from the root and
			/// sees the object that is there now.
			/// </summary>
			public Func<object> Get;
			/// <summary>
			/// Null on root slots, so set needs at least one member or index after the root.
			/// </summary>
			public Action<object> Set;
		}

		public static void Run( TextReader input )
		{
			string line;
			while( ( line = input.ReadLine() ) != null ) {
				line = line.Trim();
				if( line.Length == 0 || line.StartsWith( "#" ) ) { continue; }
				// A failing line prints an error, and the loop goes on with the next line.
				try {
					Execute( line );
				} catch( Exception e ) {
					// Reflection wraps what an invoked method or property throws in
					// TargetInvocationException, so the inner message is the one printed.
					var cause = ( e is TargetInvocationException && e.InnerException != null ) ? e.InnerException : e;
					Host.Out.WriteLine( "error: " + line + ": " + cause.Message );
				}
			}
		}

		public static void Execute( string line )
		{
			// Runs of spaces count as one, so set rejoins its value with single spaces: "set P  a
			// b" sets "a b".
			var words = line.Split( ' ', StringSplitOptions.RemoveEmptyEntries );
			switch( words[ 0 ] ) {
			case "wait":
				Host.Advance( double.Parse( words[ 1 ], CultureInfo.InvariantCulture ) );
				break;
			case "get":
				Host.Out.WriteLine( words[ 1 ] + " = " + _format( _resolve( words[ 1 ] ).Get() ) );
				break;
			case "set":
				var slot = _resolve( words[ 1 ] );
				slot.Set( _convert( string.Join( " ", words.Skip( 2 ) ), slot.Type ) );
				break;
			case "call":
				_call( words[ 1 ], words.Skip( 2 ).ToArray() );
				break;
			default:
				throw new ArgumentException( "unknown command " + words[ 0 ] );
			}
		}

		static void _call( string path, string[] args )
		{
			// Everything before the last dot names the owner, so the path needs at least one dot.
			int dot = path.LastIndexOf( '.' );
			var owner = _resolve( path.Substring( 0, dot ) );
			string name = path.Substring( dot + 1 );
			object target = owner.Get();
			// The first method that GetMethods yields with this name and argument count wins:
			// "call GameSystem.ChapterPanel.Controller.OpenWindow 3" picks OpenWindow(int) and
			// converts "3" to an int.
			var method = owner.Type.GetMethods( MEMBERS )
				.FirstOrDefault( m => m.Name == name && m.GetParameters().Length == args.Length );
			if( method == null ) { throw new ArgumentException( "no method " + name + " with " + args.Length + " arguments" ); }
			var values = method.GetParameters().Select( ( p, i ) => _convert( args[ i ], p.ParameterType ) ).ToArray();
			object result = method.Invoke( target, values );
			if( method.ReturnType != typeof( void ) ) { Host.Out.WriteLine( path + " = " + _format( result ) ); }
		}

		static Slot _resolve( string path )
		{
			var segments = path.Split( '.' );
			Slot slot = null;
			int k = segments.Length;
			// Tries the longest dotted prefix first, and the break skips k--, so k ends as the
			// number of segments the root used. For GameSystem.Elixir.Controller.Elixir, k=4 finds
			// no component, k=3 matches a full name, and segment Elixir is left to walk.
			for( ; k > 0 && slot == null; k-- ) {
				string name = string.Join( ".", segments.Take( k ) );
				if( name == "STATIC" ) {
					// Get returns null, so only static members can be read through this root.
					slot = new Slot { Type = typeof( STATIC ), Get = () => null };
					break;
				}
				var found = Host.Components.Where( c => c.GetType().FullName == name || c.GetType().Name == name ).ToList();
				// A short name such as Controller matches every class with that name, so such
				// roots need the full name.
				if( found.Count > 1 ) { throw new ArgumentException( name + " names more than one component" ); }
				if( found.Count == 1 ) {
					slot = new Slot { Type = found[ 0 ].GetType(), Get = () => found[ 0 ] };
					break;
				}
			}
			if( slot == null ) { throw new ArgumentException( "no component for " + path ); }
			foreach( var segment in segments.Skip( k ) ) {
				// A segment is a name followed by zero or more [n] indexes: Flash[2] gives member
				// Flash, then index 2.
				var match = Regex.Match( segment, @"^(\w+)((?:\[\d+\])*)$" );
				if( !match.Success ) { throw new ArgumentException( "bad path part " + segment ); }
				slot = _member( slot, match.Groups[ 1 ].Value );
				foreach( Match index in Regex.Matches( match.Groups[ 2 ].Value, @"\d+" ) ) {
					slot = _index( slot, int.Parse( index.Value ) );
				}
			}
			return slot;
		}

		static Slot _member( Slot owner, string name )
		{
			var field = owner.Type.GetField( name, MEMBERS );
			if( field != null ) {
				return new Slot { Type = field.FieldType, Get = () => field.GetValue( owner.Get() ), Set = v => field.SetValue( owner.Get(), v ) };
			}
			var property = owner.Type.GetProperty( name, MEMBERS );
			if( property == null ) { throw new ArgumentException( owner.Type.Name + " has no member " + name ); }
			return new Slot { Type = property.PropertyType, Get = () => property.GetValue( owner.Get() ), Set = v => property.SetValue( owner.Get(), v ) };
		}

		static Slot _index( Slot owner, int index )
		{
			// An array gives its element type; anything else is taken as a generic list and gives
			// its first type argument, so Animator[] gives Animator.
			var type = owner.Type.IsArray ? owner.Type.GetElementType() : owner.Type.GetGenericArguments()[ 0 ];
			return new Slot { Type = type, Get = () => ( (IList)owner.Get() )[ index ], Set = v => ( (IList)owner.Get() )[ index ] = v };
		}

		static object _convert( string text, Type type )
		{
			// Enums parse by member name; other types go through ChangeType with the invariant
			// culture, so "2.5" reads as the double 2.5.
			if( type.IsEnum ) { return Enum.Parse( type, text ); }
			return Convert.ChangeType( text, type, CultureInfo.InvariantCulture );
		}

		static string _format( object value )
		{
			if( value == null ) { return "null"; }
			// Checked before IEnumerable, since a string would otherwise print as its characters
			// joined by commas.
			if( value is string ) { return (string)value; }
			// Items print comma-joined, each formatted the same way, so a List<ENUM.ID> prints
			// each ID's name between commas.
			if( value is IEnumerable ) { return string.Join( ",", ( (IEnumerable)value ).Cast<object>().Select( _format ) ); }
			return Convert.ToString( value, CultureInfo.InvariantCulture );
		}
	}
}
