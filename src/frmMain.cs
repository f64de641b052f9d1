/*
 * Main window of a converter that rewrites a delimited text file into the column layout of a
 * chosen protocol. Protocol definitions come from .cfg files in a Protocols folder next to the
 * executable and are listed in cbProtocol. Picking an input file rebinds the selected protocol's
 * fields to the grid, adds a dropdown column for choosing each field's input column, and pre-fills
 * matches by name or alias. Export checks that every field has a choice, writes the converted
 * rows, lists empty mandatory values, and can append the input's unused columns as extra fields
 * for a further export. State is shared through cfg and inputFile, and a protocol must be selected
 * before a file, since btnSelectFile_Click refuses to run while cfg is null.
 */
using DORDALIA.CSVDataStructureConverter.Classes;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DORDALIA.CSVDataStructureConverter
{
    public partial class frmMain : frmBase
    {
        #region -- Constructor --
        public frmMain()
        {
            InitializeComponent();
        }
        #endregion

        #region -- Private properties --

        /// <summary>
        /// Folder of the entry assembly, set in frmMain_Load; LoadConfig looks for the Protocols
        /// folder under it, so it must not run before Load.
        /// </summary>
        private string FAppPath;
        /// <summary>
        /// Path of the chosen input file; ResetData sets it back to "" before a new path is stored.
        /// </summary>
        private string FDataFile = "";
        /// <summary>
        /// Wraps cfg.Fields rather than copying it, so rows appended straight to cfg.Fields raise
        /// no ListChanged and appear only after BindProtocolConfig builds a new wrapper.
        /// </summary>
        private BindingList<ProtocolVar> protocolBindingList;
        private BindingList<ProtocolConfig> cfgBindingList;
        /// <summary>
        /// One ProtocolConfig per .cfg file, rebuilt from scratch by each LoadConfig call.
        /// </summary>
        private List<ProtocolConfig> CfgList = null;
        /// <summary>
        /// Only CbProtocol_SelectedValueChanged assigns a protocol here; it is null while no
        /// ProtocolConfig is selected.
        /// </summary>
        private ProtocolConfig cfg = null;
        /// <summary>
        /// Null until a file is picked; it stays set even when the file was rejected as not valid.
        /// </summary>
        private InputIncidenceFile inputFile = null;
        /// <summary>
        /// Created once in frmMain_Load and shared by GridProtocol_Paint and
        /// gridProtocol_CellFormatting.
        /// </summary>
        private Font FBoldFont;

        #endregion


        #region -- Public methods --

        /// <summary>
        /// Reloads every protocol definition from disk, so mappings and extra fields added for an
        /// earlier file are dropped. The protocol chosen before stays chosen: cfg is set again by
        /// CbProtocol_SelectedValueChanged when its entry is selected in the rebound dropdown.
        /// </summary>
        public void ResetData()
        {
            // Kept by position because LoadConfig builds new ProtocolConfig objects; if the
            // reloaded list is shorter, for example index 2 with only 2 files left, the check
            // below leaves the binding's own selection.
            int chosen = cbProtocol.SelectedIndex;
            cfg = null;
            inputFile = null;
            FDataFile = "";
            txtFileName.Text = "";
            LoadConfig();
            if (chosen < cbProtocol.Items.Count) cbProtocol.SelectedIndex = chosen;
        }

        /// <summary>
        /// Bind the list of the protocols to the dropdown control
        /// </summary>
        public void BindProtocolList()
        {
            // Create a binding list
            cfgBindingList = new BindingList<ProtocolConfig>(CfgList);
            // Bind it to the dropdown (display Name and Value = object)
            cbProtocol.DisplayMember = "Name";
            // With ValueMember cleared, SelectedValue is the ProtocolConfig item itself, which is
            // what CbProtocol_SelectedValueChanged checks for.
            cbProtocol.ValueMember = null;
            // Assigning DataSource replaces the designer's "-- No protocol found --" placeholder
            // item.
            cbProtocol.DataSource = cfgBindingList;
        }

        /// <summary>
        /// Bind the selected protocol to the grid control
        /// </summary>
        public void BindProtocolConfig()
        {
            // Create a binding list
            protocolBindingList = new BindingList<ProtocolVar>(cfg.Fields);
            // A null DataMember binds the list itself.
            BindingSource source = new BindingSource(protocolBindingList, null);
            // Bind it to the grid
            gridProtocol.DataSource = source;
            // Set readonly all the columns
            foreach (DataGridViewColumn col in gridProtocol.Columns) col.ReadOnly = true;
            // Customize the grid columns
            if (gridProtocol.Columns.Contains("Position"))
            {
                gridProtocol.Columns["Position"].Width = 60;
            }
            if (gridProtocol.Columns.Contains("Label"))
            {
                gridProtocol.Columns["Label"].HeaderText = "Description";
                gridProtocol.Columns["Label"].Width = 200;
            }
            if (gridProtocol.Columns.Contains("Aliases")) gridProtocol.Columns["Aliases"].Visible = false;
            if (gridProtocol.Columns.Contains("IsMandatory")) gridProtocol.Columns["IsMandatory"].Visible = false;
            if (gridProtocol.Columns.Contains("FieldType")) gridProtocol.Columns["FieldType"].Visible = false;
            if (gridProtocol.Columns.Contains("MaxLength")) gridProtocol.Columns["MaxLength"].Visible = false;
            // IsExtra is only hidden, not removed, because gridProtocol_CellFormatting reads the
            // IsExtra cell of each row.
            if (gridProtocol.Columns.Contains("IsExtra")) gridProtocol.Columns["IsExtra"].Visible = false;
            if (gridProtocol.Columns.Contains("UnknownValue")) gridProtocol.Columns["UnknownValue"].Visible = false;
            // Reopened after the loop above locked every column; btnSelectFile_Click then swaps
            // these two columns for dropdown columns of the same names.
            if (gridProtocol.Columns.Contains("MappedColumn")) gridProtocol.Columns["MappedColumn"].ReadOnly = false;
            if (gridProtocol.Columns.Contains("ExtraMappedColumn")) gridProtocol.Columns["ExtraMappedColumn"].ReadOnly = false;
        }


        /// <summary>
        /// Load the protocol definition from the Protocols folder
        /// </summary>
        public void LoadConfig()
        {
            // Replaced first, so if a file fails, CfgList holds only the files read before it and
            // that partial list is never bound.
            CfgList = new List<ProtocolConfig>();
            try
            {
                // GetFiles throws when the Protocols folder is missing; the catch turns this into
                // a message and cbProtocol keeps its previous items, which on first load is the
                // placeholder.
                string[] CfgFilesList = Directory.GetFiles(FAppPath + @"\Protocols", "*.cfg", System.IO.SearchOption.TopDirectoryOnly);
                foreach (string cnfFile in CfgFilesList)
                {
                    CfgList.Add(new ProtocolConfig(cnfFile));
                }
                BindProtocolList();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error on loading protocol configuration files!\n" + ex.Message, "Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// base.ReloadConfig runs first, then licenceAccepted decides which controls work;
        /// cbProtocol stays enabled, so a protocol can still be picked without a licence.
        /// </summary>
        public override void ReloadConfig()
        {
            base.ReloadConfig();
            btnSelectFile.Enabled = licenceAccepted;
            txtFileName.Enabled = licenceAccepted;
            btnExport.Enabled = licenceAccepted;
            lblLicence.Text = licenceAccepted ? "" : "Licences not accepted - Limited software functionalities";
        }
        #endregion

        #region -- Control events handlers --

        /// <summary>
        /// Order matters: a protocol must already be selected, ResetData runs before the new path
        /// is stored because it clears FDataFile and txtFileName, and the mapping dropdowns are
        /// only added once the file is valid.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            if (cfg == null)
            {
                MessageBox.Show("No protocol selected!");
                return;
            }

            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                ResetData();

                FDataFile = dlgOpenFile.FileName;
                txtFileName.Text = FDataFile;
                // Bound before the file is checked, so a rejected file still leaves the protocol's
                // fields in the grid, without mapping dropdowns.
                BindProtocolConfig();
                inputFile = new InputIncidenceFile(FDataFile);
                if (!inputFile.IsValid)
                {
                    MessageBox.Show("Input file not valid!");
                    return;
                }

                // Get the list of the fields of the input file
                List<string> inputFileFields = new List<string>(inputFile.Fields.Count + 1);
                // This first choice stores its own text as the value, and btnExport_Click accepts
                // it because it is not blank.
                inputFileFields.Add("<< leave blank >>");
                inputFileFields.AddRange(inputFile.Fields);

                // Bind the dropdown list to select to what map the corresponding protocol field
                List<MapColumnField> lstObj = new List<MapColumnField>(inputFile.Fields.Count + 1);
                for (int i = 0; i < inputFileFields.Count; i++)
                {
                    // Headers are numbered from 1 because index 0 is the blank choice: for headers
                    // "ID" and "Date" the items shown are "<< leave blank >>", "1 - ID" and "2 -
                    // Date", while Value keeps the raw header, so MappedColumn stores "ID" or
                    // "Date".
                    if (i == 0) lstObj.Add(new MapColumnField() { Name = inputFileFields[i], Value = inputFileFields[i] });
                    else lstObj.Add(new MapColumnField() { Name = i.ToString() + " - " + inputFileFields[i], Value = inputFileFields[i] });
                }
                DataGridViewComboBoxColumn mappedColumnGrid = new DataGridViewComboBoxColumn();
                mappedColumnGrid.Name = "MappedColumn";
                mappedColumnGrid.DataPropertyName = "MappedColumn";
                mappedColumnGrid.ValueMember = "Value";
                mappedColumnGrid.DisplayMember = "Name";
                mappedColumnGrid.DataSource = lstObj;
                mappedColumnGrid.ValueType = typeof(string);
                mappedColumnGrid.HeaderText = "Map to...";
                mappedColumnGrid.Width = 200;
                // A plain string list, so the text shown is the value stored; "" is the unset
                // state that btnExport_Click rejects for extra fields.
                List<string> extraColumnList = new List<string>();
                extraColumnList.Add("");
                extraColumnList.Add("<< ignore >>");
                extraColumnList.Add("<< include >>");
                DataGridViewComboBoxColumn extraMappedColumnGrid = new DataGridViewComboBoxColumn();
                extraMappedColumnGrid.Name = "ExtraMappedColumn";
                extraMappedColumnGrid.DataPropertyName = "ExtraMappedColumn";
                extraMappedColumnGrid.DataSource = extraColumnList;
                extraMappedColumnGrid.ValueType = typeof(string);
                extraMappedColumnGrid.HeaderText = "Additional field";
                extraMappedColumnGrid.Width = 200;
                // Stays hidden until btnExport_Click adds extra fields.
                extraMappedColumnGrid.Visible = false;
                if (gridProtocol.Columns.Contains("MappedColumn")) gridProtocol.Columns.Remove("MappedColumn");
                if (gridProtocol.Columns.Contains("ExtraMappedColumn")) gridProtocol.Columns.Remove("ExtraMappedColumn");
                gridProtocol.Columns.Add(mappedColumnGrid);
                gridProtocol.Columns.Add(extraMappedColumnGrid);

                // Make an automatic mapping by looking to the same names
                TryAutomaticMapping();
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {

            // Get application path
            FAppPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            // Fantastic stuffs here! enable the multi-line header for the grid
            gridProtocol.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // Doubles the header height, for example 29 to 58, giving an upper band for the
            // spanning captions of GridProtocol_Paint and a lower band for each column's own text.
            gridProtocol.ColumnHeadersHeight = gridProtocol.ColumnHeadersHeight * 2;
            gridProtocol.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            // One bold font for the header captions and the unmapped rows, rather than one per paint.
            FBoldFont = new Font(gridProtocol.Font, FontStyle.Bold);
            gridProtocol.CellPainting += GridProtocol_CellPainting;
            gridProtocol.Paint += GridProtocol_Paint;
            gridProtocol.Scroll += GridProtocol_Scroll;
            gridProtocol.ColumnWidthChanged += GridProtocol_ColumnWidthChanged;
            // Hooked before LoadConfig, so cfg already follows the selection made when LoadConfig
            // binds the list.
            cbProtocol.SelectedValueChanged += CbProtocol_SelectedValueChanged;

            // Load configuration files
            LoadConfig();
            ReloadConfig();
        }

        private void CbProtocol_SelectedValueChanged(object sender, EventArgs e)
        {
            // Get selected protocol
            object obj = cbProtocol.SelectedValue;
            // Any other selected value, such as the placeholder string or null, leaves cfg null
            // and so blocks file selection and export.
            if (obj != null && obj is ProtocolConfig)
            {
                cfg = (ProtocolConfig)obj;
            }
            else cfg = null;
        }

        /// <summary>
        /// Invalidates only the caption band at the top of the grid, 58 / 2 = 29 pixels with the
        /// doubled header, so GridProtocol_Paint redraws the spanning captions over the new column
        /// positions.
        /// </summary>
        private void GridProtocol_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Update custom column headers
            Rectangle rtHeader = this.gridProtocol.DisplayRectangle;
            rtHeader.Height = this.gridProtocol.ColumnHeadersHeight / 2;
            this.gridProtocol.Invalidate(rtHeader);
        }

        /// <summary>
        /// Same band invalidation as for a width change, since scrolling also moves the columns
        /// under the captions.
        /// </summary>
        private void GridProtocol_Scroll(object sender, ScrollEventArgs e)
        {
            // Update custom column headers
            Rectangle rtHeader = this.gridProtocol.DisplayRectangle;
            rtHeader.Height = this.gridProtocol.ColumnHeadersHeight / 2;
            this.gridProtocol.Invalidate(rtHeader);
        }

        /// <summary>
        /// Draws two captions into the upper header band that GridProtocol_CellPainting leaves to
        /// it; once any column exists, it needs the Position, Name, Label, MappedColumn and
        /// ExtraMappedColumn columns.
        /// </summary>
        private void GridProtocol_Paint(object sender, PaintEventArgs e)
        {
            // Prevent an exception if the grid is empty
            if (gridProtocol.Columns.Count > 0)
            {
                // Draw correctly the first part of the custom column header
                StringFormat centerFormat = new StringFormat();
                centerFormat.Alignment = StringAlignment.Center;
                centerFormat.LineAlignment = StringAlignment.Center;
                SolidBrush backBrush = new SolidBrush(gridProtocol.ColumnHeadersDefaultCellStyle.BackColor);
                SolidBrush foreBrush = new SolidBrush(gridProtocol.ColumnHeadersDefaultCellStyle.ForeColor);
                // With cutOverflow true the rectangles are clipped to the visible area, so a
                // column scrolled partly out of view adds only its visible width.
                Rectangle rtHeader = this.gridProtocol.GetCellDisplayRectangle(gridProtocol.Columns["Position"].Index, -1, true);
                Rectangle rtHeader2 = this.gridProtocol.GetCellDisplayRectangle(gridProtocol.Columns["Name"].Index, -1, true);
                Rectangle rtHeader3 = this.gridProtocol.GetCellDisplayRectangle(gridProtocol.Columns["Label"].Index, -1, true);
                // With Position 60, Name at the default 100 and Label 200 wide, the caption spans
                // 60 + 100 + 200 - 2 = 358 pixels; the span assumes the three columns are
                // adjacent.
                rtHeader.X += 1;
                rtHeader.Y += 1;
                // Draw across 3 columns
                rtHeader.Width = rtHeader.Width + rtHeader2.Width + rtHeader3.Width - 2;
                // Upper half less the inset: 58 / 2 - 2 = 27 pixels.
                rtHeader.Height = rtHeader.Height / 2 - 2;
                e.Graphics.FillRectangle(backBrush, rtHeader);
                e.Graphics.DrawString("Required protocol fields", FBoldFont, foreBrush, rtHeader, centerFormat);

                // Draw correctly the second part of the custom column header
                Rectangle rtHeader4 = this.gridProtocol.GetCellDisplayRectangle(gridProtocol.Columns["ExtraMappedColumn"].Index, -1, true);
                // While ExtraMappedColumn is hidden its rectangle is empty, so this caption then
                // covers only the mapping column.
                rtHeader = this.gridProtocol.GetCellDisplayRectangle(gridProtocol.Columns["MappedColumn"].Index, -1, true);
                rtHeader.X += 1;
                rtHeader.Y += 1;
                // Draw across 2 columns
                rtHeader.Width = rtHeader.Width + rtHeader4.Width - 2;
                rtHeader.Height = rtHeader.Height / 2 - 2;
                e.Graphics.FillRectangle(backBrush, rtHeader);
                e.Graphics.DrawString("Available fields", FBoldFont, foreBrush, rtHeader, centerFormat);
                centerFormat.Dispose();
                backBrush.Dispose();
                foreBrush.Dispose();
            }
        }

        /// <summary>
        /// For header cells other than the top-left corner, background and text are drawn only into
        /// the lower half, for example from y + 29 with height 29 when the header is 58 high, and
        /// Handled stops the default painting over the upper band.
        /// </summary>
        private void GridProtocol_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex > -1)
            {
                Rectangle rtHeader = e.CellBounds;
                rtHeader.Y += e.CellBounds.Height / 2;
                rtHeader.Height = e.CellBounds.Height / 2;
                e.PaintBackground(rtHeader, true);
                e.PaintContent(rtHeader);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Acts only on the cell that holds a row's mapping: MappedColumn for protocol fields, or a
        /// visible ExtraMappedColumn for extra fields. A null value there turns the row's Position,
        /// Name and Label cells bold white on red; any other value, "&lt;&lt; leave blank &gt;&gt;"
        /// included, gives dark green on white. It needs the Position, Name, Label and IsExtra
        /// columns.
        /// </summary>
        private void gridProtocol_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Get cells for formatting
            DataGridViewCell cellPos = gridProtocol.Rows[e.RowIndex].Cells[gridProtocol.Columns["Position"].Index];
            DataGridViewCell cellName = gridProtocol.Rows[e.RowIndex].Cells[gridProtocol.Columns["Name"].Index];
            DataGridViewCell cellLabel = gridProtocol.Rows[e.RowIndex].Cells[gridProtocol.Columns["Label"].Index];
            DataGridViewCell cellIsExtra = gridProtocol.Rows[e.RowIndex].Cells[gridProtocol.Columns["IsExtra"].Index];
            bool editableColumn =
                 (gridProtocol.Columns.Contains("MappedColumn") && e.ColumnIndex.Equals(gridProtocol.Columns["MappedColumn"].Index) && !Convert.ToBoolean(cellIsExtra.Value)) ||
                 (gridProtocol.Columns.Contains("ExtraMappedColumn") && e.ColumnIndex.Equals(gridProtocol.Columns["ExtraMappedColumn"].Index) && gridProtocol.Columns["ExtraMappedColumn"].Visible && Convert.ToBoolean(cellIsExtra.Value));
            if (editableColumn)
            {
                // Simply format the cell with a different color if not correctly mapped
                if (e.Value == null)
                {
                    // Set colors for mandatory fields missed
                    cellPos.Style.BackColor = Color.Red;
                    cellPos.Style.Font = FBoldFont;
                    cellPos.Style.ForeColor = Color.White;
                    cellName.Style.BackColor = Color.Red;
                    cellName.Style.Font = FBoldFont;
                    cellName.Style.ForeColor = Color.White;
                    cellLabel.Style.BackColor = Color.Red;
                    cellLabel.Style.Font = FBoldFont;
                    cellLabel.Style.ForeColor = Color.White;
                }
                else
                {
                    // Restore default grid formatting for all fields
                    cellPos.Style.BackColor = Color.White;
                    cellPos.Style.Font = gridProtocol.Font;
                    cellPos.Style.ForeColor = Color.DarkGreen;
                    cellName.Style.BackColor = Color.White;
                    cellName.Style.Font = gridProtocol.Font;
                    cellName.Style.ForeColor = Color.DarkGreen;
                    cellLabel.Style.BackColor = Color.White;
                    cellLabel.Style.Font = gridProtocol.Font;
                    cellLabel.Style.ForeColor = Color.DarkGreen;
                }
            }
        }

        #endregion

        #region -- Public methods --

        /// <summary>
        /// Try to make an automatic mapping of column names preselecting the corresponding combobox (grid cell)
        /// based on aliases
        /// </summary>
        private void TryAutomaticMapping()
        {
            // Each field's Aliases are split on commas, trimmed, upper-cased, stripped of blanks
            // and de-duplicated; every input header equal to the Name or an alias, ignoring case,
            // is assigned, so the last match wins. For example, " dob , Birth Date,," gives DOB
            // and BIRTH DATE, and header "birth date" maps the field; fields without a match keep
            // their MappedColumn.
            foreach (ProtocolVar pVar in cfg.Fields)
            {
                List<string> lstAliases = pVar.Aliases.Split(',')
                                        .Select(p => p.Trim().ToUpper())
                                        .Where(p => !String.IsNullOrWhiteSpace(p)).Distinct().ToList();
                for (int t = 0; t < inputFile.Fields.Count; t++)
                {
                    string field = inputFile.Fields[t];
                    // Easy assumption: heading name must be equal to variable name or alias
                    if ((pVar.Name.ToUpper().Equals(field.ToUpper()) || lstAliases.Contains(field.ToUpper())))
                    {
                        // The raw header text, which equals the Value of one item in the
                        // MappedColumn dropdown.
                        pVar.MappedColumn = field;
                    }
                }
            }
        }

        /// <summary>
        /// Compose the converted output and save to disk to file
        /// </summary>
        public bool ExportFile(InputIncidenceFile inFile, ProtocolConfig protocol, string outputPath, bool includeExtra = false)
        {
            try
            {
                // The whole output is built in memory and written in one call at the end, so if
                // reading or converting fails, nothing is written and the catch returns false.
                StringBuilder sb = new StringBuilder();
                // includeExtra is passed on, so the header and each row include the extra fields
                // or leave them out alike.
                sb.AppendLine(protocol.GetHeaderText(includeExtra));

                using (TextFieldParser parser = new TextFieldParser(inFile.Filename))
                {
                    parser.TextFieldType = FieldType.Delimited;
                    // Any of the four characters ends a field, and with quote handling off, quotes
                    // stay in the values and a delimiter inside them still splits; "a;b|c" gives
                    // three fields.
                    parser.Delimiters = new string[] { ",", ";", "\t", "|" };
                    parser.HasFieldsEnclosedInQuotes = false;
                    parser.TrimWhiteSpace = true;
                    // Read the header line!
                    string[] firstLine = parser.ReadFields();
                    while (!parser.EndOfData)
                    {
                        //Process row
                        // LineNumber points at the line about to be read, so the first data row
                        // gives 2. It is taken before reading because it is -1 after the last line.
                        long lineNumber = parser.LineNumber;
                        string[] fields = parser.ReadFields();
                        // Each row goes with inFile.Fields, the header names read by
                        // InputIncidenceFile, rather than with the header line this parser
                        // skipped.
                        sb.AppendLine(protocol.GetConvertedRow(inFile.Fields, fields, lineNumber, includeExtra));
                    }
                    parser.Close();
                    parser.Dispose();
                }
                // WriteAllText replaces any existing file at outputPath.
                File.WriteAllText(outputPath, sb.ToString());
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error during the export: " + ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Checks that a protocol and a file exist and that every field is mapped, exports to the
        /// chosen path, lists empty mandatory values, and then offers to append unused input
        /// columns as extra fields.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (cfg == null)
            {
                MessageBox.Show("Configuration error!");
                return;
            }
            if (inputFile == null)
            {
                MessageBox.Show("Please select the input file!");
                return;
            }
            // Check the protocol is correctly mapped
            bool validOutput = true;
            // Turns false at the first field with a blank MappedColumn, or at an extra field whose
            // ExtraMappedColumn is still "" and not "<< ignore >>" or "<< include >>".
            foreach (ProtocolVar column in cfg.Fields) validOutput = validOutput && !string.IsNullOrWhiteSpace(column.MappedColumn) && (!column.IsExtra || !string.IsNullOrWhiteSpace(column.ExtraMappedColumn));
            if (!validOutput)
            {
                MessageBox.Show("All the variables must be mapped to specific columns (or leave blank). Please check!", "Error");
                return;
            }

            // Process output
            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                // Save the file
                if (ExportFile(inputFile, cfg, dlgSaveFile.FileName, cfg.HasExtraColumns()))
                    MessageBox.Show("File successfully converted.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Cleared so the next save dialog opens without the last name.
                dlgSaveFile.FileName = "";

                // Check if all columns in input file are included in output
                // otherwise offer the chance to create an additional file
                ValidateOutput();
                // Cleared once ValidateOutput has read it, which happens whether or not the export
                // succeeded, so these entries are not listed again after a later export.
                cfg.Errors.Clear();
                List<string> missingCols = new List<string>();
                foreach (string inFields in inputFile.Fields)
                {
                    // A header counts as unused when cfg.ContainsMappedField returns false for it.
                    if (!cfg.ContainsMappedField(inFields)) missingCols.Add(inFields);
                }
                if (missingCols.Count > 0)
                {
                    if (MessageBox.Show("There are additional fields in the input file not used in the final output. Do you want to create an additional file including these fields?", "Additional fields", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The new rows need an "Additional field" choice before the next export
                        // passes the mapping check.
                        gridProtocol.Columns["ExtraMappedColumn"].Visible = true;
                        foreach (string inFields in missingCols)
                        {
                            // Each extra field takes the position after cfg.GetLastPosition(true),
                            // asked again for each one, and is already mapped to its own input
                            // header.
                            cfg.Fields.Add(new ProtocolVar(cfg.GetLastPosition(true) + 1, inFields)
                            {
                                IsExtra = true,
                                Label = "Additional field " + inFields,
                                MappedColumn = inFields
                            });
                        }
                        // Needed because cfg.Fields.Add went past protocolBindingList.
                        BindProtocolConfig();
                        // Locked after the rebind, which makes MappedColumn editable again.
                        gridProtocol.Columns["MappedColumn"].ReadOnly = true;
                        // Scrolls so the appended rows are in view.
                        gridProtocol.FirstDisplayedScrollingRowIndex = gridProtocol.RowCount - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Lists in frmResults the mandatory fields that the last export found empty, with their
        /// line numbers; shows nothing when there are none.
        /// </summary>
        public void ValidateOutput()
        {
            ValidationResults results = new ValidationResults();
            foreach (ValidationError ve in cfg.Errors)
            {
                // One record per variable name, so errors for the same variable are merged into
                // it.
                ValidationRecord record = results.GetRecordByColumnName(ve.VariableName);
                if (record == null)
                {
                    record = new ValidationRecord(ve.VariableName) { ErrorType = "Mandatory value missing" };
                    results.Errors.Add(record);
                }
                // Errors for DOB with rows 2, 5 and then 7 give "Empty at line(s) 2, 5" and then
                // "Empty at line(s) 2, 5, 7", with NOccurs 3; NOccurs being 0 marks a record as
                // new.
                record.Message = (record.NOccurs == 0 ? "Empty at line(s) " : record.Message + ", ") + string.Join(", ", ve.Rows);
                record.NOccurs += ve.Rows.Count;
            }
            // Show with an owner opens the list without blocking the main form.
            if (results.Errors.Count > 0) new frmResults(results.Errors).Show(this);
        }
        #endregion

    }
}
