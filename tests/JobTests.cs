/*
 * End-to-end tests that start the real program through RunningProgram and drive it as a user
 * would. Each test accepts the licence, picks the shared Input file in the Open dialog, exports
 * through the Save dialog and its message boxes, then checks the main form's grid, the written
 * file or the results form. Tests run one at a time, so the user setting that the licence test
 * resets cannot change under another test.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORDALIA.CSVDataStructureConverter;
using DORDALIA.CSVDataStructureConverter.Classes;
using DORDALIA.CSVDataStructureConverter.Properties;
using Xunit;

namespace CSVDataStructureConverter.Tests
{
    /// <summary>
    /// One test a job, each through the program started as a user starts it.
    /// </summary>
    public class JobTests
    {
        // PAT is named as the protocol names it, the other columns by an alias; HOSPITAL is unused.
        // Sex is empty on line 3 and Topo on the last line, 5.
        private const string Input =
            "PAT,GENDER,DOB,DX_DATE,SITE,HISTOLOGY,HOSPITAL\n" +
            "P001,1,1950-01-02,2020-03-04,C50,8500,H1\n" +
            "P002,,1961-05-06,2021-07-08,C18,8140,H2\n" +
            "P003,2,1972-09-10,2022-11-12,C61,8070,H3\n" +
            "P004,1,1980-01-01,2023-01-01,,8000,H4\n";

        /// <summary>
        /// Returns the path given to the Save dialog. A null additionalFields means no "Additional
        /// fields" question is expected, as when every column of the file is already mapped or an
        /// earlier export has already asked.
        /// </summary>
        private static string Export(RunningProgram program, string additionalFields)
        {
            // A random name in the temporary folder; nothing is created there before the program
            // writes to it.
            string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            program.Click("btnExport");
            program.Answer("Save", output);
            // The "Export" caption belongs to the message shown once the save has been handled;
            // any other dialog here fails the test.
            Assert.Equal("Export", program.Answer("OK"));
            if (additionalFields != null) Assert.Equal("Additional fields", program.Answer(additionalFields));
            return output;
        }

        [Fact]
        public void Start_lists_the_protocols_of_the_Protocols_folder()
        {
            // Only the shipped Incidence protocol is expected, because the reloading test deletes
            // the extra protocol it writes before it ends.
            using (var program = new RunningProgram())
                Assert.Equal(new[] { "Incidence" }, program.Run(m => RunningProgram.Find<ComboBox>(m, "cbProtocol").Items.Cast<ProtocolConfig>().Select(p => p.Name).ToArray()));
        }

        [Fact]
        public void Licence_must_be_accepted_before_file_selection_and_export()
        {
            // Clears the stored acceptance so that this start begins in the refused state,
            // whatever an earlier test accepted.
            Settings.Default.Reset();
            // Joins the Enabled flags of the three controls with the licence label text. Once the
            // licence is accepted the label is empty, which leaves the trailing space in "True
            // True True ".
            string state(RunningProgram program) => program.Run(m => string.Join(" ",
                RunningProgram.Find<Button>(m, "btnSelectFile").Enabled, RunningProgram.Find<TextBox>(m, "txtFileName").Enabled,
                RunningProgram.Find<Button>(m, "btnExport").Enabled, RunningProgram.Find<Label>(m, "lblLicence").Text));
            const string refused = "False False False Licences not accepted - Limited software functionalities";
            using (var program = new RunningProgram())
            {
                Assert.Equal(refused, state(program));
                program.Click("btnLicence");
                // The confirmation box is captioned "Licence"; answering No stores nothing, so the
                // state stays refused.
                Assert.Equal("Licence", program.Answer("No"));
                Assert.Equal(refused, state(program));
                program.Click("btnLicence");
                program.Answer("Yes");
                Assert.Equal("True True True ", state(program));
            }
            // A new start reads the acceptance stored for the user, not the one held in memory.
            Settings.Default.Reload();
            using (var program = new RunningProgram())
                Assert.Equal("True True True ", state(program));
        }

        [Fact]
        public void Selecting_a_file_maps_the_fields_by_name_and_by_alias()
        {
            // PAT matches a protocol field by its own name, and the other five columns match
            // through aliases. HOSPITAL gets no row before the first export.
            using (var program = RunningProgram.WithFile(RunningProgram.TempFile(Input)))
                Assert.Equal(new[] { "PAT=PAT", "Sex=GENDER", "BirthDate=DOB", "IncidenceDate=DX_DATE", "Topo=SITE", "Morpho=HISTOLOGY" },
                    program.Run(m => RunningProgram.Find<DataGridView>(m, "gridProtocol").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells["Name"].Value + "=" + r.Cells["MappedColumn"].Value).ToArray()));
        }

        [Fact]
        public void Export_writes_the_header_and_each_converted_row()
        {
            // Output is ';'-separated and follows the protocol's field order. Empty input cells
            // stay empty, and HOSPITAL is left out because the export's question was answered No.
            using (var program = RunningProgram.WithFile(RunningProgram.TempFile(Input)))
                Assert.Equal(new[] {
                    "PAT;Sex;BirthDate;IncidenceDate;Topo;Morpho",
                    "P001;1;1950-01-02;2020-03-04;C50;8500",
                    "P002;;1961-05-06;2021-07-08;C18;8140",
                    "P003;2;1972-09-10;2022-11-12;C61;8070",
                    "P004;1;1980-01-01;2023-01-01;;8000" }, File.ReadAllLines(Export(program, "No")));
        }

        [Fact]
        public void Export_lists_the_empty_mandatory_values_with_their_lines()
        {
            using (var program = RunningProgram.WithFile(RunningProgram.TempFile(Input)))
            {
                Export(program, "No");
                frmResults results = program.Results();
                Assert.Equal(new[] { "Sex Mandatory value missing 1 Empty at line(s) 3", "Topo Mandatory value missing 1 Empty at line(s) 5" },
                    program.Run(m => RunningProgram.Find<DataGridView>(results, "gridResults").Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray()));
                program.Run(m => { RunningProgram.Find<Button>(results, "btnClose").PerformClick(); return 0; });
                Assert.False(program.Run(m => Application.OpenForms.OfType<frmResults>().Any()));
            }
            // Only DOB and HISTOLOGY are empty here, and no results form opens, so empty BirthDate
            // and Morpho values are not reported as missing mandatory values.
            using (var program = RunningProgram.WithFile(RunningProgram.TempFile("PAT,GENDER,DX_DATE,SITE,DOB,HISTOLOGY\nP001,1,2020-03-04,C50,,\n")))
            {
                Export(program, null);
                Assert.False(program.Run(m => Application.OpenForms.OfType<frmResults>().Any()));
            }
        }

        [Fact]
        public void Unused_columns_set_to_include_are_appended_by_the_next_export()
        {
            using (var program = RunningProgram.WithFile(RunningProgram.TempFile(Input)))
            {
                // Answering Yes adds rows for the unused columns, such as HOSPITAL, to the grid
                // and locks the MappedColumn column.
                Export(program, "Yes");
                Assert.True(program.Run(m => RunningProgram.Find<DataGridView>(m, "gridProtocol").Columns["MappedColumn"].ReadOnly));
                program.Run(m => RunningProgram.Find<DataGridView>(m, "gridProtocol").Rows.Cast<DataGridViewRow>()
                    .Single(r => r.Cells["Name"].Value.Equals("HOSPITAL")).Cells["ExtraMappedColumn"].Value = "<< include >>");
                // No question comes this time; HOSPITAL is marked to include, so it is appended to
                // the header and, in lines[4], to the last data row.
                string[] lines = File.ReadAllLines(Export(program, null));
                Assert.Equal("PAT;Sex;BirthDate;IncidenceDate;Topo;Morpho;HOSPITAL", lines[0]);
                Assert.Equal("P004;1;1980-01-01;2023-01-01;;8000;H4", lines[4]);
            }
        }
    }
}
