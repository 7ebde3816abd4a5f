using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using MSD;

namespace TransferDataBase
{
    public partial class frmNomreh : Form
    {
        public frmNomreh()
        {
            InitializeComponent();
        }
        
        private void frmNomreh_Load(object sender, EventArgs e)
        {
            // Each mark pairs with the date row it was recorded on. The connection closes only
            // after the reader is fully loaded.
            SqlCommand cmd = new SqlCommand("Select n.ID,n.Nomreh,d.date,n.studentID_FK,n.subDarsID_FK,d.classID_FK,d.darsID_FK,d.nomrehBaseID_FK  from Nomreh_DarsClass n Inner join DarsSabtDate d on n.darsSabtDateID_FK=d.Id", new MessageConnection().mc);
            System.Data.DataTable dt = new System.Data.DataTable();
            cmd.Connection.Open();
            try
            {
                dt.Load(cmd.ExecuteReader());
            }
            finally
            {
                cmd.Connection.Close();
            }
            dataGridView1.DataSource = dt;
        }
    }
}
