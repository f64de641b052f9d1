/*
 * Describes one column-level validation finding: the column, an error type, a message, and an
 * occurrence count that starts at zero.
 */
namespace DORDALIA.CSVDataStructureConverter.Classes
{
    public class ValidationRecord
    {
        public ValidationRecord(string colName)
        {
            ColumnName = colName;
            NOccurs = 0;
        }
        public string ColumnName { get; set; }
        public string ErrorType { get; set; }
        public int NOccurs { get; set; }
        public string Message { get; set; }
    }
}
