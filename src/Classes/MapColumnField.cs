/*
 * A name and value pair whose text form is only the Name.
 */
namespace DORDALIA.CSVDataStructureConverter.Classes
{
	internal class MapColumnField
	{
		public string Name { get; set ; }
		public string Value { get ; set ; }

		public override string ToString ()
		{
			return Name;
		}
	}
}
