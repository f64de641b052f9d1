/*
 * Keeps a list of ValidationRecord entries and looks one up by exact column name.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DORDALIA.CSVDataStructureConverter.Classes
{
	public class ValidationResults
	{
		public List < ValidationRecord > Errors { get ; }

		/// <summary>
		/// Class constructor
		/// </summary>
		public ValidationResults ()
		{
			this.Errors = new List < ValidationRecord > ();
		}

		public ValidationRecord GetRecordByColumnName ( string colName )
		{
			// Returns null when no record matches; if names repeat, the first match is returned.
			return this.Errors.Find ( e => e.ColumnName.Equals ( colName ) );
		}
	}
}
