/*
 * Lists validation records in a grid: the list constructor calls the parameterless one first, so
 * the grid exists before binding, and its columns are generated from ValidationRecord's public
 * properties.
 */
using DORDALIA.CSVDataStructureConverter.Classes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DORDALIA.CSVDataStructureConverter
{
    public partial class frmResults : Form
    {
        public frmResults()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the given validation records in the results grid.
        /// </summary>
        public frmResults(List<ValidationRecord> records) : this()
        {
            gridResults.DataSource = records;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
