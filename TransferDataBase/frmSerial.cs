using System;
using System.Windows.Forms;

namespace TransferDataBase
{
    public partial class frmSerial : Form
    {
        public frmSerial()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Program checks the lock again once this dialog closes.
            new clsConfig().updateLockNumber(txtSerial.Text);
            Close();
        }
    }
}
