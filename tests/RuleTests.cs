/*
 * Checks the conversion rules directly on ProtocolConfig and InputIncidenceFile, using the shipped
 * Incidence protocol or small temporary files. Two tests go through RunningProgram instead: one
 * for the export refused over an unmapped field, one for keeping the chosen protocol after a
 * reload.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORDALIA.CSVDataStructureConverter.Classes;
using Xunit;

namespace CSVDataStructureConverter.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// The same protocol file the program lists at start, read from the test output folder.
        /// </summary>
        private static readonly string Shipped = Path.Combine(RunningProgram.Folder, "Protocols", "Incidence.cfg");

        [Fact]
        public void Converted_row_takes_mapped_blank_and_included_extra_fields_and_records_empty_mandatory_values()
        {
            var protocol = new ProtocolConfig(Shipped);
            foreach (ProtocolVar v in protocol.Fields) v.MappedColumn = v.Name;
            protocol.Fields.Single(v => v.Name == "Sex").MappedColumn = "<< leave blank >>";
            protocol.Fields.Add(new ProtocolVar(7, "WARD") { IsExtra = true, MappedColumn = "WARD", ExtraMappedColumn = "<< ignore >>" });
            protocol.Fields.Add(new ProtocolVar(8, "HOSPITAL") { IsExtra = true, MappedColumn = "HOSPITAL", ExtraMappedColumn = "<< include >>" });
            // The header order differs from the field order, so values are found by column name
            // and not by position.
            var header = new List<string> { "HOSPITAL", "Topo", "PAT", "Sex", "BirthDate", "IncidenceDate", "Morpho", "WARD" };
            string[] row = { "H1", "C50", "P1", "2", "1950-01-02", "", "8500", "W1" };

            // Trace: PAT P1; Sex left blank by choice; BirthDate 1950-01-02; IncidenceDate empty;
            // Topo C50; Morpho 8500. WARD is ignored, and HOSPITAL is left out without the extras
            // flag.
            Assert.Equal("P1;;1950-01-02;;C50;8500", protocol.GetConvertedRow(header, row, 4));
            // With the extras flag, the included HOSPITAL value H1 is appended after the protocol
            // fields.
            Assert.Equal("P1;;1950-01-02;;C50;8500;H1", protocol.GetConvertedRow(header, row, 9, true));
            Assert.Equal("PAT;Sex;BirthDate;IncidenceDate;Topo;Morpho;HOSPITAL", protocol.GetHeaderText(true));
            // Each empty mandatory value records the row number passed in, here 4 and 9. Sex
            // counts as missing even when deliberately left blank.
            Assert.Equal(new[] { "Sex 4,9", "IncidenceDate 4,9" }, protocol.Errors.Select(e => e.VariableName + " " + string.Join(",", e.Rows)));
            // WARD is the MappedColumn of an extra field. GENDER is mapped by no field, since
            // every field here maps to its own name.
            Assert.Equal(new[] { true, false }, new[] { "WARD", "GENDER" }.Select(protocol.ContainsMappedField));
            protocol.Fields.Single(v => v.Name == "BirthDate").MappedColumn = "";
            // An empty MappedColumn yields an empty value, the same as a blank cell.
            Assert.Equal("P1;;;;C50;8500", protocol.GetConvertedRow(header, row, 5));
        }

        [Fact]
        public void Header_follows_the_fields_positions_whatever_their_order_in_the_file()
        {
            // Builds the smallest field section the protocol reader accepts for one field.
            string field(string name) => "[" + name + "]\nAliases =\nLabel = " + name + "\nFieldType = String\nMaxLength = 5\n";
            // Sex is listed with position 2 before PAT with position 1, so the expected output
            // shows that positions decide the order.
            var protocol = new ProtocolConfig(RunningProgram.TempFile(
                "[GENERAL]\nName = Unordered\nDescription = Out of order\n[PROTOCOL_FIELDS]\nSex = 2\nPAT = 1\n" + field("Sex") + field("PAT"), ".cfg"));
            foreach (ProtocolVar v in protocol.Fields) v.MappedColumn = v.Name;

            Assert.Equal("PAT;Sex", protocol.GetHeaderText());
            // The row follows the file's own column order, Sex then PAT, and comes out reordered
            // as PAT then Sex.
            Assert.Equal("1;M", protocol.GetConvertedRow(new List<string> { "Sex", "PAT" }, new[] { "M", "1" }, 2));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("ID\n1\n")]
        public void Input_file_is_not_valid_when_missing_or_of_one_column(string text)
        {
            // Covers both a path that does not exist and a file with a single column.
            var file = new InputIncidenceFile(text == null ? Path.Combine(Path.GetTempPath(), "missing.csv") : RunningProgram.TempFile(text));
            Assert.False(file.IsValid);
            Assert.Null(file.Fields);
        }

        [Fact]
        public void Export_refuses_a_field_left_unmapped()
        {
            // No HISTOLOGY column, so Morpho stays unmapped and Export shows an "Error" message
            // instead of the Save dialog.
            using (var program = RunningProgram.WithFile(RunningProgram.TempFile("PAT,GENDER,DOB,DX_DATE,SITE\nP1,1,1950-01-02,2020-03-04,C50\n")))
            {
                program.Click("btnExport");
                Assert.Equal("Error", program.Answer("OK"));
            }
        }

        [Fact]
        public void Reloading_the_protocols_keeps_the_chosen_one()
        {
            // Written into the Protocols folder before the program starts, so the start lists it.
            string second = Path.Combine(RunningProgram.Folder, "Protocols", "Second.cfg");
            File.WriteAllText(second, "[GENERAL]\nName = Second\nDescription = Second\n[PROTOCOL_FIELDS]\nPAT = 1\n[PAT]\nAliases =\nLabel = PAT\nFieldType = String\nMaxLength = 5\n");
            try
            {
                using (var program = new RunningProgram())
                    Assert.Equal("Second reloaded", program.Run(m =>
                    {
                        var protocols = RunningProgram.Find<ComboBox>(m, "cbProtocol");
                        protocols.SelectedIndex = protocols.Items.Cast<ProtocolConfig>().ToList().FindIndex(p => p.Name == "Second");
                        object chosen = protocols.SelectedItem;
                        // ResetData reloads the protocols. The expected "Second reloaded" shows
                        // that the selection is restored by name onto a new protocol object.
                        m.ResetData();
                        return ((ProtocolConfig)protocols.SelectedItem).Name + (protocols.SelectedItem == chosen ? " kept" : " reloaded");
                    }));
            }
            finally
            {
                // Removed even when the test fails, so the start-up listing test sees only
                // Incidence.
                File.Delete(second);
            }
        }
    }
}
