using System;
using System.Collections.Generic;
using System.Linq;
using SharpConfig;

namespace DORDALIA.CSVDataStructureConverter.Classes
{
	/// <summary>
	/// Summary of ProtocolConfig.
	/// </summary>
	public class ProtocolConfig
	{
		/// <summary>
		/// Output always uses this separator, whatever the input file used.
		/// </summary>
		private const string Separator = ";";

		private Configuration cfg;
		private Section variables;
		private Section general;

		public string Name;
		public string Description;
		public List < ProtocolVar > Fields;
		public List < string > Header;
		public List < ValidationError > Errors;

		/// <summary>
		/// Class constructor
		/// </summary>
		public ProtocolConfig ( string fileName )
		{
			cfg = Configuration.LoadFromFile ( fileName );
			general = cfg [ "GENERAL" ];
			this.Name = general [ "Name" ].StringValue;
			this.Description = general [ "Description" ].StringValue;

			variables = cfg [ "PROTOCOL_FIELDS" ];
			Fields = new List <ProtocolVar> ( variables.SettingCount );
			Header = new List < string > ( variables.SettingCount );
			Errors = new List< ValidationError > () ;

			//Scan all fields in config file
			foreach ( var setting in variables ) {
				// The setting value is the field's position and its name names the section holding
				// its details.
				var v = new ProtocolVar ( setting.IntValue , setting.Name );
				var dt = cfg [ v.Name ];
				v.Aliases = dt [ "Aliases" ].StringValue;
				v.Label = dt [ "Label" ].StringValue;
				v.FieldType = dt [ "FieldType" ].StringValue;
				v.MaxLength = dt [ "MaxLength" ].IntValue;
				if ( dt.Contains ( "Mandatory" ) ) {
					// Only an exact "Y" marks a field mandatory; "y" or "Yes" leave it optional.
					v.IsMandatory = dt [ "Mandatory" ].StringValue.Equals ( "Y" );
				}
				if ( dt.Contains ( "UnknownValue" ) ) {
					v.UnknownValue = dt [ "UnknownValue" ].StringValue;
				}
				this.Fields.Add ( v );
			}

			//Sort fields by position; the header follows that order, as every row does
			this.Fields.Sort ( ( x , y ) => x.Position.CompareTo ( y.Position ) );
			this.Header.AddRange ( this.Fields.Select ( f => f.Name ) );
		}

		public override string ToString ()
		{
			return Name;
		}

		/// <summary>
		/// Returns the protocol header as a line of text
		/// </summary>
		/// <param name="includeExtra"></param>
		/// <returns></returns>
		public string GetHeaderText ( bool includeExtra = false )
		{
			List < string > extraFields = new List < string > ();
			string basicFields = string.Join ( Separator , this.Header );

			if ( !includeExtra ) return basicFields;

			//Browse for extra mapped fields
			foreach ( var field in this.Fields ) {
				// Extra fields are appended after the basic header only when mapped to the include
				// marker.
				if ( field.IsExtra && field.ExtraMappedColumn.Equals ( "<< include >>" ) )
					extraFields.Add ( field.Name );
			}

			// With no included extras the result equals the basic header.
			return extraFields.Count > 0 ? basicFields + Separator + string.Join ( Separator , extraFields ) : basicFields;
		}

		/// <summary>
		/// Gets a protocol row from a given one
		/// </summary>
		/// <param name="inputRow"></param>
		/// <returns></returns>
		public string GetConvertedRow ( List < string > originalHeader , string [] inputRow , long LineNumber , bool includeExtra = false )
		{
			// Builds one output line from an input row; a mandatory field left empty records
			// LineNumber against that field's error.
			string nf;
			List < string > nr = new List < string > ();

			foreach ( var pv in this.Fields ) {
				nf = "";

				//Check if column is mapped
				if ( !pv.IsExtra && ( string.IsNullOrWhiteSpace ( pv.MappedColumn ) || pv.MappedColumn.Equals ( "<< leave blank >>" ) ) ) {
					nr.Add ( nf );
				} else if ( !pv.IsExtra && !string.IsNullOrWhiteSpace ( pv.MappedColumn ) ) {
					//Gets the value
					nf = inputRow [ originalHeader.IndexOf ( pv.MappedColumn ) ];
					nr.Add ( nf );
				} else if ( pv.IsExtra & includeExtra && pv.ExtraMappedColumn.Equals ( "<< include >>" ) ) {
					//Gets the value
					nf = inputRow [ originalHeader.IndexOf ( pv.Name ) ];
					nr.Add ( nf );
				}

				//Checking mandatory columns
				if ( pv.IsMandatory && string.IsNullOrWhiteSpace ( nf ) )
					this.GetErrorByName ( pv.Name ).Rows.Add ( LineNumber );
			}
			return string.Join ( Separator , nr );
		}

		/// <summary>
		/// Return true if the fieldName is already mapped
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public bool ContainsMappedField ( string fieldName )
		{
			bool res = false;
			foreach ( var pv in this.Fields ) {
				// An extra field counts as mapped once its ExtraMappedColumn is chosen.
				if ( !pv.IsExtra ) res = res || pv.MappedColumn.Equals ( fieldName );
				else res = res || ( pv.MappedColumn.Equals ( fieldName ) && !string.IsNullOrEmpty ( pv.ExtraMappedColumn ) );
			}
			return res;
		}

		/// <summary>
		/// Gets last field position
		/// </summary>
		/// <returns></returns>
		public int GetLastPosition ( bool reorderList = false )
		{
			if ( reorderList ) Fields.Sort ( ( x , y ) => x.Position.CompareTo ( y.Position ) );
			// Throws when Fields is empty; without reordering this is the last in list order, not
			// necessarily the highest position.
			return Fields.Last ().Position;
		}

		/// <summary>
		/// Returns true if protocol as any Extra columns defined
		/// </summary>
		/// <returns></returns>
		public bool HasExtraColumns ()
		{
			bool hasExtraColumns = false;
			foreach ( var pv in this.Fields )
				hasExtraColumns = hasExtraColumns || ( pv.IsExtra && pv.ExtraMappedColumn.Equals ( "<< include >>" ) );
			return hasExtraColumns;
		}
		
		/// <summary>
		/// Returns the validation error of the given variable, creating it if missing
		/// </summary>
		/// <param name="Name"></param>
		/// <returns></returns>
		public ValidationError GetErrorByName ( string Name )
		{
			// One error per variable; later failures add rows to the existing entry.
			ValidationError ve = Errors.Find ( x => x.VariableName == Name );
			if ( ve == null ) {
				ve = new ValidationError ( Name );
				Errors.Add ( ve );
			}
			return ve;
		}
	}
}
