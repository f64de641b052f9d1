// Stand-in for the SharpConfig package, which the NuGet registry here does not serve. It holds only
// what ProtocolConfig calls and reads the real file: "[Section]" lines, "Name = Value" lines, and
// comment lines starting with '#' or ';'.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SharpConfig
{
	public class Configuration
	{
		private readonly List < Section > sections = new List < Section > ();

		public static Configuration LoadFromFile ( string fileName )
		{
			var cfg = new Configuration ();
			Section current = null;
			foreach ( string raw in File.ReadAllLines ( fileName ) ) {
				string line = raw.Trim ();
				if ( line.Length == 0 || line.StartsWith ( "#" ) || line.StartsWith ( ";" ) ) continue;
				if ( line.StartsWith ( "[" ) && line.EndsWith ( "]" ) ) {
					current = cfg [ line.Substring ( 1 , line.Length - 2 ).Trim () ];
					continue;
				}
				int eq = line.IndexOf ( '=' );
				if ( eq < 0 || current == null )
					throw new InvalidDataException ( fileName + ": line outside a section or without '=': " + line );
				current.Add ( new Setting ( line.Substring ( 0 , eq ).Trim () , line.Substring ( eq + 1 ).Trim () ) );
			}
			return cfg;
		}

		/// <summary>
		/// Returns the section of that name, adding an empty one when the file has none.
		/// </summary>
		public Section this [ string name ]
		{
			get {
				Section s = sections.Find ( x => x.Name == name );
				if ( s == null ) {
					s = new Section ( name );
					sections.Add ( s );
				}
				return s;
			}
		}
	}

	public class Section : IEnumerable < Setting >
	{
		private readonly List < Setting > settings = new List < Setting > ();

		public Section ( string name )
		{
			Name = name;
		}

		public string Name { get ; }
		public int SettingCount { get { return settings.Count; } }

		/// <summary>
		/// Returns the setting of that name, or an empty one when the section has none.
		/// </summary>
		public Setting this [ string name ]
		{
			get { return settings.Find ( x => x.Name == name ) ?? new Setting ( name , "" ); }
		}

		public bool Contains ( string name )
		{
			return settings.Exists ( x => x.Name == name );
		}

		internal void Add ( Setting setting )
		{
			settings.Add ( setting );
		}

		public IEnumerator < Setting > GetEnumerator ()
		{
			return settings.GetEnumerator ();
		}

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}
	}

	public class Setting
	{
		public Setting ( string name , string value )
		{
			Name = name;
			StringValue = value;
		}

		public string Name { get ; }
		public string StringValue { get ; }
		public int IntValue { get { return int.Parse ( StringValue , CultureInfo.InvariantCulture ); } }
	}
}
