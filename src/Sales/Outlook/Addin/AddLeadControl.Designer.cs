using System.Drawing;
using System.Windows.Forms;

namespace Sales.Outlook.Addin
{
    partial class AddLeadControl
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

        private void InitializeComponent()
        {
            this.headerPanel = new Panel();
            this.pictureBox1 = new PictureBox();
            this.lblFirstName = new Label();
            this.txtFirstName = new TextBox();
            this.lblLastName = new Label();
            this.txtLastName = new TextBox();
            this.lblCompany = new Label();
            this.txtCompany = new TextBox();
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.lblMobile = new Label();
            this.txtMobile = new TextBox();
            this.lblLeadStatus = new Label();
            this.cmbLeadStatus = new ComboBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.lblMessage = new Label();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.headerPanel.BackColor = Color.FromArgb(88, 70, 139);
            this.headerPanel.Controls.Add(this.pictureBox1);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Size = new Size(300, 39);
            this.pictureBox1.Image = global::SyraVex.Properties.Resources.SS_logo_white;
            this.pictureBox1.Location = new Point(2, 0);
            this.pictureBox1.Size = new Size(91, 39);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new Point(20, 55);
            this.lblFirstName.Text = "First name";
            this.txtFirstName.Location = new Point(20, 73);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new Size(240, 20);
            this.txtFirstName.TabIndex = 1;
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new Point(20, 100);
            this.lblLastName.Text = "Last name";
            this.txtLastName.Location = new Point(20, 118);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new Size(240, 20);
            this.txtLastName.TabIndex = 2;
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new Point(20, 145);
            this.lblCompany.Text = "Company";
            this.txtCompany.Location = new Point(20, 163);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new Size(240, 20);
            this.txtCompany.TabIndex = 3;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(20, 190);
            this.lblEmail.Text = "E-mail";
            this.txtEmail.Location = new Point(20, 208);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(240, 20);
            this.txtEmail.TabIndex = 4;
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new Point(20, 235);
            this.lblMobile.Text = "Mobile";
            this.txtMobile.Location = new Point(20, 253);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(240, 20);
            this.txtMobile.TabIndex = 5;
            this.lblLeadStatus.AutoSize = true;
            this.lblLeadStatus.Location = new Point(20, 280);
            this.lblLeadStatus.Text = "Lead status";
            this.cmbLeadStatus.DisplayMember = "Key";
            this.cmbLeadStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLeadStatus.Location = new Point(20, 298);
            this.cmbLeadStatus.Name = "cmbLeadStatus";
            this.cmbLeadStatus.Size = new Size(240, 21);
            this.cmbLeadStatus.TabIndex = 6;
            this.btnSave.BackColor = Color.FromArgb(88, 70, 139);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(20, 335);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(115, 30);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save Lead";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(145, 335);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(115, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(20, 375);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(240, 40);
            this.lblMessage.Visible = false;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbLeadStatus);
            this.Controls.Add(this.lblLeadStatus);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.headerPanel);
            this.Name = "AddLeadControl";
            this.Size = new Size(300, 560);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel headerPanel;
        private PictureBox pictureBox1;
        private Label lblFirstName;
        internal TextBox txtFirstName;
        private Label lblLastName;
        internal TextBox txtLastName;
        private Label lblCompany;
        internal TextBox txtCompany;
        private Label lblEmail;
        internal TextBox txtEmail;
        private Label lblMobile;
        internal TextBox txtMobile;
        private Label lblLeadStatus;
        internal ComboBox cmbLeadStatus;
        internal Button btnSave;
        internal Button btnCancel;
        internal Label lblMessage;
    }
}
