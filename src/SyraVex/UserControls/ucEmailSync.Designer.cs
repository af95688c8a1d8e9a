namespace SyraVex.UserControls
{
    partial class ucEmailSync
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
            this.flow = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDetails = new System.Windows.Forms.Label();
            this.pnlAccount = new System.Windows.Forms.Panel();
            this.addAccountAsActivityIcon = new System.Windows.Forms.PictureBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.flow.SuspendLayout();
            this.pnlAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addAccountAsActivityIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // flow
            // 
            this.flow.Controls.Add(this.lblDetails);
            this.flow.Controls.Add(this.pnlAccount);
            this.flow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flow.Name = "flow";
            this.flow.Padding = new System.Windows.Forms.Padding(3);
            this.flow.WrapContents = false;
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.MaximumSize = new System.Drawing.Size(250, 0);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.UseMnemonic = false;
            // 
            // pnlAccount
            // 
            this.pnlAccount.Controls.Add(this.addAccountAsActivityIcon);
            this.pnlAccount.Controls.Add(this.lblAccount);
            this.pnlAccount.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pnlAccount.Name = "pnlAccount";
            this.pnlAccount.Size = new System.Drawing.Size(250, 22);
            // 
            // addAccountAsActivityIcon
            // 
            this.addAccountAsActivityIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addAccountAsActivityIcon.Location = new System.Drawing.Point(0, 1);
            this.addAccountAsActivityIcon.Name = "addAccountAsActivityIcon";
            this.addAccountAsActivityIcon.Size = new System.Drawing.Size(26, 20);
            this.addAccountAsActivityIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.addAccountAsActivityIcon.Click += new System.EventHandler(this.addAccountAsActivityIcon_Click);
            // 
            // lblAccount
            // 
            this.lblAccount.AutoEllipsis = true;
            this.lblAccount.Location = new System.Drawing.Point(28, 4);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(219, 15);
            this.lblAccount.UseMnemonic = false;
            // 
            // ucEmailSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flow);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucEmailSync";
            this.Size = new System.Drawing.Size(260, 100);
            this.flow.ResumeLayout(false);
            this.flow.PerformLayout();
            this.pnlAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addAccountAsActivityIcon)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel flow;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.Panel pnlAccount;
        public System.Windows.Forms.PictureBox addAccountAsActivityIcon;
        private System.Windows.Forms.Label lblAccount;
    }
}
