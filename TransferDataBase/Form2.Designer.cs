namespace TransferDataBase
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblDay = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnKarname = new System.Windows.Forms.Button();
            this.btnNomreh = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnBackground = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.BackColor = System.Drawing.Color.Transparent;
            this.lblDay.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblDay.Location = new System.Drawing.Point(560, 20);
            this.lblDay.Name = "lblDay";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblDate.Location = new System.Drawing.Point(560, 50);
            this.lblDate.Name = "lblDate";
            // 
            // btnKarname
            // 
            this.btnKarname.Location = new System.Drawing.Point(20, 20);
            this.btnKarname.Name = "btnKarname";
            this.btnKarname.Size = new System.Drawing.Size(160, 35);
            this.btnKarname.TabIndex = 1;
            this.btnKarname.Text = "کارنامه";
            this.btnKarname.Click += new System.EventHandler(this.btnKarname_Click);
            // 
            // btnNomreh
            // 
            this.btnNomreh.Location = new System.Drawing.Point(20, 65);
            this.btnNomreh.Name = "btnNomreh";
            this.btnNomreh.Size = new System.Drawing.Size(160, 35);
            this.btnNomreh.TabIndex = 2;
            this.btnNomreh.Text = "لیست نمرات";
            this.btnNomreh.Click += new System.EventHandler(this.btnNomreh_Click);
            // 
            // btnBackup
            // 
            this.btnBackup.Location = new System.Drawing.Point(20, 110);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(160, 35);
            this.btnBackup.TabIndex = 3;
            this.btnBackup.Text = "پشتیبان گیری";
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(20, 155);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(160, 35);
            this.btnRestore.TabIndex = 4;
            this.btnRestore.Text = "بازیابی اطلاعات";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnBackground
            // 
            this.btnBackground.Location = new System.Drawing.Point(20, 200);
            this.btnBackground.Name = "btnBackground";
            this.btnBackground.Size = new System.Drawing.Size(160, 35);
            this.btnBackground.TabIndex = 5;
            this.btnBackground.Text = "تصویر زمینه";
            this.btnBackground.Click += new System.EventHandler(this.btnBackground_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.btnKarname);
            this.Controls.Add(this.btnNomreh);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnBackground);
            this.Name = "Form2";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "سامانه نمرات و کارنامه";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Button btnKarname;
        private System.Windows.Forms.Button btnNomreh;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnBackground;
    }
}
