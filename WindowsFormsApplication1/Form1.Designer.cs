namespace WindowsFormsApplication1
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rtxtMessag = new System.Windows.Forms.RichTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pdpc = new FreeControls.PersianDateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.clstStudent = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pdpd = new FreeControls.PersianDateTimePicker();
            this.txtOnvan = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pdpa = new FreeControls.PersianDateTimePicker();
            this.pdpb = new FreeControls.PersianDateTimePicker();
            this.lstClass = new System.Windows.Forms.ListBox();
            this.lblClassClick = new System.Windows.Forms.Label();
            this.stiReport = new Stimulsoft.Report.Viewer.StiViewerControl();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sdaKarname = new System.Data.SqlClient.SqlDataAdapter();
            this.dsKarname1 = new dsKarname();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsKarname1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.rtxtMessag);
            this.groupBox2.Location = new System.Drawing.Point(9, 531);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(305, 117);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "پیام";
            // 
            // rtxtMessag
            // 
            this.rtxtMessag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rtxtMessag.Location = new System.Drawing.Point(6, 19);
            this.rtxtMessag.Name = "rtxtMessag";
            this.rtxtMessag.Size = new System.Drawing.Size(293, 92);
            this.rtxtMessag.TabIndex = 0;
            this.rtxtMessag.Text = "";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("B Nazanin", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(250, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "ازتاریخ:";
            // 
            // pdpc
            // 
            this.pdpc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pdpc.BackColor = System.Drawing.Color.White;
            this.pdpc.Font = new System.Drawing.Font("B Nazanin", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pdpc.Location = new System.Drawing.Point(162, 75);
            this.pdpc.Name = "pdpc";
            this.pdpc.ShowTime = false;
            this.pdpc.Size = new System.Drawing.Size(85, 22);
            this.pdpc.TabIndex = 2;
            this.pdpc.Text = "persianDateTimePicker1";
            this.pdpc.Value = ((FreeControls.PersianDate)(resources.GetObject("pdpc.Value")));
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.LightGray;
            this.label5.Font = new System.Drawing.Font("B Nazanin", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.Location = new System.Drawing.Point(326, 6);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label5.Size = new System.Drawing.Size(181, 23);
            this.label5.TabIndex = 18;
            this.label5.Text = "دانش آموزان";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("B Nazanin", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(94, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "تا تاریخ:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("B Nazanin", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label1.Location = new System.Drawing.Point(250, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "ازتاریخ:";
            // 
            // clstStudent
            // 
            this.clstStudent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clstStudent.Font = new System.Drawing.Font("B Compset", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.clstStudent.FormattingEnabled = true;
            this.clstStudent.Location = new System.Drawing.Point(326, 32);
            this.clstStudent.Name = "clstStudent";
            this.clstStudent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.clstStudent.Size = new System.Drawing.Size(181, 613);
            this.clstStudent.TabIndex = 17;
            this.clstStudent.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clstStudent_ItemCheck);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.pdpd);
            this.groupBox1.Controls.Add(this.txtOnvan);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.pdpc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pdpa);
            this.groupBox1.Controls.Add(this.pdpb);
            this.groupBox1.Font = new System.Drawing.Font("B Nazanin", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupBox1.Location = new System.Drawing.Point(6, 366);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox1.Size = new System.Drawing.Size(308, 159);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "تاریخ";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("B Nazanin", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label6.Location = new System.Drawing.Point(96, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 20);
            this.label6.TabIndex = 9;
            this.label6.Text = "تا تاریخ:";
            // 
            // pdpd
            // 
            this.pdpd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pdpd.BackColor = System.Drawing.Color.White;
            this.pdpd.Font = new System.Drawing.Font("B Nazanin", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pdpd.Location = new System.Drawing.Point(8, 76);
            this.pdpd.Name = "pdpd";
            this.pdpd.ShowTime = false;
            this.pdpd.Size = new System.Drawing.Size(85, 22);
            this.pdpd.TabIndex = 8;
            this.pdpd.Text = "persianDateTimePicker1";
            // 
            // txtOnvan
            // 
            this.txtOnvan.Location = new System.Drawing.Point(94, 115);
            this.txtOnvan.Name = "txtOnvan";
            this.txtOnvan.Size = new System.Drawing.Size(129, 27);
            this.txtOnvan.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(227, 121);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(68, 19);
            this.label3.TabIndex = 6;
            this.label3.Text = "عنوان گزارش :";
            // 
            // pdpa
            // 
            this.pdpa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pdpa.BackColor = System.Drawing.Color.White;
            this.pdpa.Font = new System.Drawing.Font("B Nazanin", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pdpa.Location = new System.Drawing.Point(162, 30);
            this.pdpa.Name = "pdpa";
            this.pdpa.ShowTime = false;
            this.pdpa.Size = new System.Drawing.Size(85, 22);
            this.pdpa.TabIndex = 0;
            this.pdpa.Text = "persianDateTimePicker1";
            this.pdpa.Value = ((FreeControls.PersianDate)(resources.GetObject("pdpa.Value")));
            // 
            // pdpb
            // 
            this.pdpb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pdpb.BackColor = System.Drawing.Color.White;
            this.pdpb.Font = new System.Drawing.Font("B Nazanin", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pdpb.Location = new System.Drawing.Point(8, 30);
            this.pdpb.Name = "pdpb";
            this.pdpb.ShowTime = false;
            this.pdpb.Size = new System.Drawing.Size(82, 22);
            this.pdpb.TabIndex = 0;
            this.pdpb.Text = "persianDateTimePicker1";
            this.pdpb.Value = ((FreeControls.PersianDate)(resources.GetObject("pdpb.Value")));
            // 
            // lstClass
            // 
            this.lstClass.Font = new System.Drawing.Font("B Compset", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lstClass.FormattingEnabled = true;
            this.lstClass.ItemHeight = 28;
            this.lstClass.Location = new System.Drawing.Point(6, 48);
            this.lstClass.Name = "lstClass";
            this.lstClass.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstClass.Size = new System.Drawing.Size(308, 312);
            this.lstClass.TabIndex = 13;
            this.lstClass.SelectedIndexChanged += new System.EventHandler(this.lstClass_SelectedIndexChanged);
            // 
            // lblClassClick
            // 
            this.lblClassClick.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClassClick.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblClassClick.Location = new System.Drawing.Point(9, 4);
            this.lblClassClick.Name = "lblClassClick";
            this.lblClassClick.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblClassClick.Size = new System.Drawing.Size(305, 40);
            this.lblClassClick.TabIndex = 15;
            this.lblClassClick.Text = "کلاس انتخاب شده";
            this.lblClassClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // stiReport
            // 
            this.stiReport.AllowDrop = true;
            this.stiReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stiReport.Location = new System.Drawing.Point(519, 11);
            this.stiReport.Name = "stiReport";
            this.stiReport.Report = null;
            this.stiReport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.stiReport.ShowBookmarksPanel = false;
            this.stiReport.ShowCloseButton = false;
            this.stiReport.ShowContextMenu = false;
            this.stiReport.ShowEditor = false;
            this.stiReport.ShowFind = false;
            this.stiReport.ShowHorScrollBar = false;
            this.stiReport.ShowNextPage = false;
            this.stiReport.ShowOpen = false;
            this.stiReport.ShowPageControl = false;
            this.stiReport.ShowPageDelete = false;
            this.stiReport.ShowPageDesign = false;
            this.stiReport.ShowPageNew = false;
            this.stiReport.ShowPageSize = false;
            this.stiReport.ShowPageViewMode = false;
            this.stiReport.ShowStatusBar = false;
            this.stiReport.ShowThumbsPanel = false;
            this.stiReport.ShowVertScrollBar = false;
            this.stiReport.ShowViewModeContinuous = false;
            this.stiReport.ShowViewModeMultiplePages = false;
            this.stiReport.ShowViewModeSinglePage = false;
            this.stiReport.ShowZoom = true;
            this.stiReport.ShowZoomMultiplePages = false;
            this.stiReport.ShowZoomTwoPages = false;
            this.stiReport.Size = new System.Drawing.Size(582, 636);
            this.stiReport.TabIndex = 19;
            this.stiReport.ThumbsPanelEnabled = false;
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "dbo.Usp_Comparative";
            this.sqlSelectCommand1.CommandTimeout = 999999;
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Base", System.Data.SqlDbType.NVarChar, 100),
            new System.Data.SqlClient.SqlParameter("@Class", System.Data.SqlDbType.NVarChar, 100),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 100),
            new System.Data.SqlClient.SqlParameter("@Datea", System.Data.SqlDbType.NVarChar, 100),
            new System.Data.SqlClient.SqlParameter("@Dateb", System.Data.SqlDbType.NVarChar, 100),
            new System.Data.SqlClient.SqlParameter("@Datec", System.Data.SqlDbType.NVarChar, 100),
            new System.Data.SqlClient.SqlParameter("@Dated", System.Data.SqlDbType.NVarChar, 100)});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.\\SqlExpress;Initial Catalog=Mata1;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sdaKarname
            // 
            this.sdaKarname.SelectCommand = this.sqlSelectCommand1;
            this.sdaKarname.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Usp_Comparative", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("Class", "Class"),
                        new System.Data.Common.DataColumnMapping("Base", "Base"),
                        new System.Data.Common.DataColumnMapping("sfn", "sfn"),
                        new System.Data.Common.DataColumnMapping("darsname", "darsname"),
                        new System.Data.Common.DataColumnMapping("FatherName", "FatherName"),
                        new System.Data.Common.DataColumnMapping("MelliCode", "MelliCode"),
                        new System.Data.Common.DataColumnMapping("StudentID", "StudentID"),
                        new System.Data.Common.DataColumnMapping("Tfn", "Tfn"),
                        new System.Data.Common.DataColumnMapping("CountClass", "CountClass"),
                        new System.Data.Common.DataColumnMapping("CountBase", "CountBase"),
                        new System.Data.Common.DataColumnMapping("CountNomrehDars", "CountNomrehDars"),
                        new System.Data.Common.DataColumnMapping("CountNomrehsfn", "CountNomrehsfn"),
                        new System.Data.Common.DataColumnMapping("CountNomrehsfn1", "CountNomrehsfn1"),
                        new System.Data.Common.DataColumnMapping("StClass", "StClass"),
                        new System.Data.Common.DataColumnMapping("avg1", "avg1"),
                        new System.Data.Common.DataColumnMapping("avg2", "avg2"),
                        new System.Data.Common.DataColumnMapping("avgClass", "avgClass"),
                        new System.Data.Common.DataColumnMapping("RanBase", "RanBase"),
                        new System.Data.Common.DataColumnMapping("RanClass", "RanClass"),
                        new System.Data.Common.DataColumnMapping("Oft", "Oft"),
                        new System.Data.Common.DataColumnMapping("Roshd", "Roshd")})});
            // 
            // dsKarname1
            // 
            this.dsKarname1.DataSetName = "dsKarname";
            this.dsKarname1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(1102, 659);
            this.Controls.Add(this.stiReport);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.clstStudent);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lstClass);
            this.Controls.Add(this.lblClassClick);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsKarname1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox rtxtMessag;
        private System.Windows.Forms.Label label4;
        private FreeControls.PersianDateTimePicker pdpc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox clstStudent;
        private System.Windows.Forms.GroupBox groupBox1;
        private FreeControls.PersianDateTimePicker pdpa;
        private FreeControls.PersianDateTimePicker pdpb;
        private System.Windows.Forms.ListBox lstClass;
        private System.Windows.Forms.Label lblClassClick;
        private Stimulsoft.Report.Viewer.StiViewerControl stiReport;
        private System.Windows.Forms.TextBox txtOnvan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private FreeControls.PersianDateTimePicker pdpd;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlDataAdapter sdaKarname;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private dsKarname dsKarname1;
    }
}
