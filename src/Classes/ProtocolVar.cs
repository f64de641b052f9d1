/*
 * Holds one protocol column read from configuration, with a fixed Position and Name. It also holds
 * the mapping settings that ProtocolConfig fills in and uses when building the header and
 * converting rows.
 */
namespace DORDALIA.CSVDataStructureConverter.Classes
{
	public class ProtocolVar
	{
		/// <summary>
		/// ProtocolConfig sorts its fields by Position, so this order sets the header and every
		/// converted row.
		/// </summary>
		public int Position { get ; }
		public string Name { get ; }
		public string Label { get ; set ; }
		public string FieldType { get ; set ; }
		public int MaxLength { get ; set ; }
		public bool IsExtra { get ; set ; }
		public bool IsMandatory { get ; set ; }
		public object UnknownValue { get ; set ; }
		public string Aliases { get ; set ; }
		public string MappedColumn { get ; set ; }
		public string ExtraMappedColumn { get ; set ; }

		public ProtocolVar ( int position , string name )
		{
			this.Position = position;
			this.Name = name;
			this.IsExtra = false;
			this.IsMandatory = false;
			this.UnknownValue = null;
			this.MappedColumn = null;
			this.ExtraMappedColumn = null;
		}
	}
}
