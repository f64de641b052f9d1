using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace DORDALIA.CSVDataStructureConverter.Classes
{
    /// <summary>
    /// Reads only the header of a delimited file; IsValid stays false when the file is missing or
    /// the header has fewer than two fields, and Fields stays null then.
    /// </summary>
    public class InputIncidenceFile
	{

		private string _fileName ;
		private string[] _headerRow;
		/// <summary>
		/// Any of these characters splits a field, so a header mixing separators is still split on
		/// all of them.
		/// </summary>
		private string[] delimiters = new string[]{ "," , ";" , "\t" , "|" };

		public string Separator { get ; set; }
		public List < string > Rows { get ; set; }
		public bool IsValid { get ; set; }
		public List < string > Fields { get ; set; }

		public string Filename
		{
			get { return _fileName; }
		}

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="fileName"></param>
		public InputIncidenceFile ( string fileName )
		{
			_fileName = fileName;
			this.IsValid = false ;
			this.Rows = new List <string> () ;
			// Runs in the constructor, so an instance's validity is fixed at creation.
			ReadHeader ();
		}

		/// <summary>
		/// Reads the header row of the input file in csv format
		/// </summary>
		/// <param name="FileName"></param>
		private void ReadHeader ( string FileName = "" )
		{
			if ( !string.IsNullOrEmpty ( FileName ) ) _fileName = FileName;

			//Check if the input file exists
			if ( !File.Exists ( _fileName ) ) {
				IsValid = false;
				return;
			}

            //Open read file
            using (TextFieldParser parser = new TextFieldParser(_fileName, Encoding.UTF8, true))
            {
				parser.TextFieldType = FieldType.Delimited;
				// Quotes are not treated as enclosures, so a quoted name containing a delimiter is
				// split in two.
				parser.HasFieldsEnclosedInQuotes = false;
				parser.TrimWhiteSpace = true;
				parser.Delimiters = delimiters;

				//Parse header
				_headerRow = parser.ReadFields ();
				if ( _headerRow == null || _headerRow.Length < 2 ) {
					IsValid = false;
					// Returning here leaves Fields unset; callers must check IsValid before using
					// it.
					return;
				}

				parser.Close();
				parser.Dispose ();
			}

			//Get header fields of the input file
			this.Fields = new List < string > ( _headerRow.Length );
			this.Fields.AddRange ( _headerRow );
			IsValid = true;
		}
	}
}
