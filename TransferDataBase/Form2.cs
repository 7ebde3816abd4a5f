/*
 * Main menu form: on load it shows the day and date from clsConfig, applies the stored background
 * picture, and runs the StatusTeacher and stautesStudy setup calls. Its buttons open the
 * grade-list and report-card forms, back up or restore through clsConfig, or store a new
 * background picture. All handlers share one config object and call selectAllConfig before reading
 * dvConfig, whose first row holds the settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TransferDataBase
{
    public partial class Form2 : Form
    {
        clsConfig config = new clsConfig();

        public Form2()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            lblDay.Text = clsConfig.rooz_haft();
            lblDate.Text = clsConfig.rooz_date();
            ShowBackground();
            // The report cards and the statistics read these views, functions and procedures.
            StatusTeacher.sqlquery teacher = new StatusTeacher.sqlquery();
            teacher.Vw_Data();
            teacher.UDF_Class_Base();
            teacher.USP_Status_Teacher();
            stautesStudy.Sqlquery study = new stautesStudy.Sqlquery();
            study.Udf_dars_Base();
            study.sp_Status_Study();
            study.sp_Status_Study_RoundUP();
            study.Udf_Nomreh_End();
            study.sp_Status_Study_RoundUP_Pension();
        }

        void ShowBackground()
        {
            config.selectAllConfig();
            // A missing file, or no config row at all, leaves the form's current background
            // unchanged.
            string picture = config.dvConfig.Count > 0 ? config.dvConfig[0]["BackgroundPic"].ToString() : "";
            if (File.Exists(picture))
            {
                BackgroundImage = Image.FromFile(picture);
                BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        private void btnNomreh_Click(object sender, EventArgs e)
        {
            new frmNomreh().Show();
        }

        private void btnKarname_Click(object sender, EventArgs e)
        {
            new WindowsFormsApplication1.Form1().Show();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            config.selectAllConfig();
            SaveFileDialog dlg = new SaveFileDialog();
            // The suggested backup name is Rooz_Tafkik_Date plus ".bak". The start folder comes
            // from BackupPath only when a config row exists.
            dlg.FileName = clsConfig.Rooz_Tafkik_Date() + ".bak";
            if (config.dvConfig.Count > 0)
                dlg.InitialDirectory = config.dvConfig[0]["BackupPath"].ToString();
            // Cancelling the dialog returns before MakeBackup, so nothing is written.
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            // Any exception from MakeBackup is shown as a message box and the form stays open.
            try
            {
                config.MakeBackup(dlg.FileName);
                MessageBox.Show("پشتیبان گیری انجام شد");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                config.Restore(dlg.FileName);
                MessageBox.Show("بازیابی انجام شد");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnBackground_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            config.selectAllConfig();
            // The first chosen picture inserts a config row, with the application folder as the
            // second value. Later choices only update the picture.
            if (config.dvConfig.Count == 0)
                config.insConfig(dlg.FileName, Application.StartupPath);
            else
                config.upConfig(dlg.FileName);
            // Reapplies the background at once, reading the row just saved.
            ShowBackground();
        }
    }
}
