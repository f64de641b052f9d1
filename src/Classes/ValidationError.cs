/*
 * Collects, for one protocol variable, the input line numbers where a mandatory value came out
 * blank.
 */
using System.Collections.Generic;

namespace DORDALIA.CSVDataStructureConverter.Classes
{
	public class ValidationError
	{

		public ValidationError ( string Name )
		{
			this.Rows = new List < long > ();
			this.VariableName = Name;
		}

		public string VariableName { get ; }
		public List < long > Rows { get ; }
	}
}
