using System.Windows.Forms;

namespace DORDALIA.CSVDataStructureConverter
{
    public partial class frmResults : Form
    {
        /// <summary>
        /// The results grid and Close button come from InitializeComponent.
        /// </summary>
        public frmResults()
        {
            InitializeComponent();
        }
    }
}
