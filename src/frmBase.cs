using System;
using System.Windows.Forms;

namespace DORDALIA.CSVDataStructureConverter
{
    /// <summary>
    /// Base of the program's main form: a header showing MainTitle and SubTitle, and the licence
    /// that the user reads and accepts from the header's Licence button.
    /// </summary>
    public partial class frmBase : Form
    {
        /// <summary>
        /// Set by ReloadConfig from the acceptance stored for this user.
        /// </summary>
        protected bool licenceAccepted = false;

        public frmBase()
        {
            InitializeComponent();
        }

        public string MainTitle
        {
            get { return lblMainTitle.Text; }
            set { lblMainTitle.Text = value; }
        }

        public string SubTitle
        {
            get { return lblSubTitle.Text; }
            set { lblSubTitle.Text = value; }
        }

        /// <summary>
        /// Reads the stored licence acceptance; derived forms enable their controls from it.
        /// </summary>
        public virtual void ReloadConfig()
        {
            licenceAccepted = Properties.Settings.Default.LicenceAccepted;
        }

        private void btnLicence_Click(object sender, EventArgs e)
        {
            // Only Yes stores the acceptance, so that it holds at the next start; No stores nothing.
            if (MessageBox.Show(Properties.Resources.CSVDataStructureConverter_Licence_txt + "\n\nDo you accept the licence?", "Licence", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Properties.Settings.Default.LicenceAccepted = true;
                Properties.Settings.Default.Save();
                ReloadConfig();
            }
        }
    }
}
