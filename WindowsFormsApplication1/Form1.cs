/*
 * Runs a report-card screen. On load it installs database routines through the Sql helper and
 * lists each class that UDF_Class_Base() returns. Selecting a class splits its base and class out
 * of the list text, keeps them in baseAndClass and cls, and fills the checked list with an
 * all-students entry followed by the student names. Checking an entry runs the Usp_Comparative
 * adapter with those parts, the student and the four picker dates, saves the rows as Karname.xml
 * and feeds them to the TTkarname.mrt report. The all-students entry prints one card per student;
 * any other entry renders into the viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MSD;


namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Nothing here assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;

        #region var
        string classText = "";
        string[] itemParts = new String[10];
        /// <summary>
        /// baseAndClass[0] and cls hold the selected base and class. lstClass_SelectedIndexChanged
        /// writes them and clstStudent_ItemCheck reads them for the stored-procedure parameters.
        /// </summary>
        string[] baseAndClass = new String[2];
        /// <summary>
        /// Prefix shown in lblClassClick before the parsed base/class text.
        /// </summary>
        string NameClass = "کلاس";

        string cls = "";
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Supplies ConnectionData for the direct commands and SimpleConnectionString for the
        /// adapter and the report.
        /// </summary>
        MessageConnection connection = new MessageConnection();
        Sql sq = new Sql();

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Installs the report card's routines. UDF_Class_Base(), queried below, is one of the
            // StatusTeacher routines that Form2 installs.
            sq.Usp_Photo();
            sq.Udf_Roshd();
            sq.Usp_Comparative();
            sq.Udf_Oft();
            sq.Udf_ran_Comparativ();
            sq.Udf_ran_ComparativBase();
            sq.Udf_ran_ComparativClass();
            // Each class gets a prefix that ends in ':', which lstClass_SelectedIndexChanged
            // strips by splitting on that colon. "order by 1" sorts by the function's first
            // column.
            SqlCommand cmd = new SqlCommand("Select * From UDF_Class_Base() order by 1", connection.ConnectionData);
            cmd.Connection.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                lstClass.Items.Add("کلاس:" + dr["Class"].ToString());
            }
            dr.Close();
            cmd.Connection.Close();




        }

        private void lstClass_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Clearing first drops the previous class's students. The all-students entry is added
            // again below, so it always sits at index 0.
            clstStudent.Items.Clear();
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            cls = "";
            
            // Example: if the Class value is "7/2", the item reads prefix + ":7/2". Splitting on
            // ':' leaves "7/2", and splitting on '/' gives base "7" and cls "2".
            classText = lstClass.SelectedItem.ToString();
            itemParts = classText.Split(':');
            classText = "";
            for (int i = 1; i < itemParts.Length; i++)
            {
                classText = classText + itemParts[i];
            }
            baseAndClass = classText.Split('/');
            // Every piece after the first '/' is joined into cls with no separator, so "7/2/b"
            // gives "2b". With no '/', cls stays empty.
            for (int i = 1; i < baseAndClass.Length; i++)
            {
                if (baseAndClass[i] != null)
                    cls = cls + baseAndClass[i];
            }
            lblClassClick.Text = NameClass + " : " + baseAndClass[0] + @"/" + cls;
            clstStudent.Items.Add("چاپ همه...");
            // Each sfn value returned for this base and class becomes one checkable item after the
            // all-students entry.
            SqlCommand cmd = new SqlCommand("Usp_Name_Class", connection.ConnectionData);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@Base", SqlDbType.NVarChar,100).Value = baseAndClass[0];
            cmd.Parameters.Add("@Class", SqlDbType.NVarChar, 100).Value = cls;
            cmd.Connection.Open();
            SqlDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                
             clstStudent.Items.Add(dr["sfn"].ToString());
             

            }
            dr.Close();
            cmd.Connection.Close();


        }
        /// <summary>
        /// Index 0 is the all-students entry. Items exist only after a class is chosen, so
        /// baseAndClass and cls are already set when this handler runs.
        /// </summary>
        private void clstStudent_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int i;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Stimulsoft.Report.StiReport stiReport1 = new Stimulsoft.Report.StiReport();
            if (e.Index == 0)
            {
                for (i = 1; i < clstStudent.Items.Count; i++)
                {
                    // Fill adds to rows already in the dataset, so it is cleared for each student.
                    // Without this, Karname.xml would also carry earlier students' rows.
                    dsKarname1.Clear();
                    sqlConnection1.ConnectionString = new MessageConnection().SimpleConnectionString;

                    sdaKarname.SelectCommand.Parameters["@Base"].Value = baseAndClass[0];
                    sdaKarname.SelectCommand.Parameters["@Class"].Value = cls;
                    sdaKarname.SelectCommand.Parameters["@Name"].Value = clstStudent.Items[i].ToString();
                    sdaKarname.SelectCommand.Parameters["@Datea"].Value = pdpa.Value.ToString("YYYY/MM/dd");
                    sdaKarname.SelectCommand.Parameters["@Dateb"].Value = pdpb.Value.ToString("YYYY/MM/dd");
                    sdaKarname.SelectCommand.Parameters["@Datec"].Value = pdpc.Value.ToString("YYYY/MM/dd");
                    sdaKarname.SelectCommand.Parameters["@Dated"].Value = pdpd.Value.ToString("YYYY/MM/dd");

                    sdaKarname.SelectCommand.CommandTimeout = 900000;
                    sdaKarname.Fill(dsKarname1);
                    // The report reads Karname.xml from Application.StartupPath, so it is written
                    // there, whatever the working folder.
                    dsKarname1.WriteXml(Application.StartupPath + "\\Karname.xml");

                    // The template is reloaded for each student, replacing the previous compiled
                    // report before its databases are bound again to the new Karname.xml.
                    stiReport1.Load(Application.StartupPath + "\\TTkarname.mrt");
                    stiReport1["@Name"] = clstStudent.Items[i].ToString();
                    stiReport1.Dictionary.Databases.Clear();
                    stiReport1.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("Connection", new MessageConnection().SimpleConnectionString));
                    stiReport1.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiXmlDatabase("Connection", Application.StartupPath + "\\Karname.xml", Application.StartupPath + "\\Karname.xml"));
                    
                    
                    
                    // The heading, the dates and the message are assigned after Compile, on the
                    // compiled report that Print then runs.
                    stiReport1.ScriptUpdate();
                    stiReport1.Compile();
                    stiReport1["txtOnvan"] = txtOnvan.Text;
                    stiReport1["ta"] = pdpa.Value.ToString("YYYY/MM/dd");
                    stiReport1["tb"] = pdpb.Value.ToString("YYYY/MM/dd");
                    stiReport1["tc"] = pdpc.Value.ToString("YYYY/MM/dd");
                    stiReport1["td"] = pdpd.Value.ToString("YYYY/MM/dd");
                    stiReport1["txtMessage"] = rtxtMessag.Text;
                    // This path prints each card instead of showing it, so the viewer is left as
                    // it was.
                    stiReport1.Print(false);
                }
            }
            else
            {

                // Same query and report setup as the loop, but only for the checked student.
                dsKarname1.Clear();
                sqlConnection1.ConnectionString = new MessageConnection().SimpleConnectionString;

                sdaKarname.SelectCommand.Parameters["@Base"].Value = baseAndClass[0];
                sdaKarname.SelectCommand.Parameters["@Class"].Value = cls;
                sdaKarname.SelectCommand.Parameters["@Name"].Value = clstStudent.Items[e.Index].ToString();
                sdaKarname.SelectCommand.Parameters["@Datea"].Value = pdpa.Value.ToString("YYYY/MM/dd");
                sdaKarname.SelectCommand.Parameters["@Dateb"].Value = pdpb.Value.ToString("YYYY/MM/dd");
                sdaKarname.SelectCommand.Parameters["@Datec"].Value = pdpc.Value.ToString("YYYY/MM/dd");
                sdaKarname.SelectCommand.Parameters["@Dated"].Value = pdpd.Value.ToString("YYYY/MM/dd");

                sdaKarname.SelectCommand.CommandTimeout = 900000;
                sdaKarname.Fill(dsKarname1);
                dsKarname1.WriteXml(Application.StartupPath + "\\Karname.xml");

                stiReport1.Load(Application.StartupPath + "\\TTkarname.mrt");
                stiReport1["@Name"] = clstStudent.Items[e.Index].ToString();
                stiReport1.Dictionary.Databases.Clear();
                stiReport1.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiSqlDatabase("Connection", new MessageConnection().SimpleConnectionString));
                stiReport1.Dictionary.Databases.Add(new Stimulsoft.Report.Dictionary.StiXmlDatabase("Connection", Application.StartupPath + "\\Karname.xml", Application.StartupPath + "\\Karname.xml"));
                stiReport1.ScriptUpdate();
                stiReport1.Compile();
                stiReport1["txtOnvan"] = txtOnvan.Text;
                stiReport1["ta"] = pdpa.Value.ToString("YYYY/MM/dd");
                stiReport1["tb"] = pdpb.Value.ToString("YYYY/MM/dd");
                stiReport1["tc"] = pdpc.Value.ToString("YYYY/MM/dd");
                stiReport1["td"] = pdpd.Value.ToString("YYYY/MM/dd");
                stiReport1["txtMessage"] = rtxtMessag.Text;
                // Renders instead of printing, so the result can go into the viewer control and be
                // zoomed to one full page.
                stiReport1.Render(false);

                stiReport.Report =stiReport1;
                stiReport.SetZoomOnePage();
                
            }
            Cursor.Current = System.Windows.Forms.Cursors.Default;

        }
    }
}
