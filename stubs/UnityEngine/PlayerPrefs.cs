// Stands in for the Unity engine's PlayerPrefs: kept in memory, read from a file at first use and
// written to it by Save. The file is $PLAYERPREFS, else playerprefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> _values = null;

		private static string _path {
			get{ return Environment.GetEnvironmentVariable( "PLAYERPREFS" ) ?? "playerprefs.txt"; }
		}

		private static Dictionary<string, string> _all {
			get{
				if( _values == null ) {
					_values = new Dictionary<string, string>();
					if( File.Exists( _path ) ) {
						foreach( var line in File.ReadAllLines( _path ) ) {
							var pair = line.Split( '\t' );
							_values[ pair[ 0 ] ] = Uri.UnescapeDataString( pair[ 1 ] );
						}
					}
				}
				return _values;
			}
		}

		public static bool HasKey( string key ) { return _all.ContainsKey( key ); }
		public static int GetInt( string key, int defaultValue = 0 )
		{
			string value;
			return _all.TryGetValue( key, out value ) ? int.Parse( value ) : defaultValue;
		}
		public static void SetInt( string key, int value ) { _all[ key ] = value.ToString(); }
		public static string GetString( string key, string defaultValue = "" )
		{
			string value;
			return _all.TryGetValue( key, out value ) ? value : defaultValue;
		}
		public static void SetString( string key, string value ) { _all[ key ] = value; }
		public static void DeleteKey( string key ) { _all.Remove( key ); }
		public static void DeleteAll() { _all.Clear(); }
		public static void Save()
		{
			File.WriteAllLines( _path, _all.Select( p => p.Key + "\t" + Uri.EscapeDataString( p.Value ) ) );
		}
	}
}
