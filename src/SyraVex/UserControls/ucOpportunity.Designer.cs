namespace SyraVex.UserControls
{
    partial class ucOpportunity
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
            this.pctAddOpportunityActivity = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctAddOpportunityActivity)).BeginInit();
            this.SuspendLayout();
            // 
            // pctAddOpportunityActivity
            // 
            this.pctAddOpportunityActivity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctAddOpportunityActivity.Name = "pctAddOpportunityActivity";
            this.pctAddOpportunityActivity.Size = new System.Drawing.Size(26, 20);
            this.pctAddOpportunityActivity.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(28, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(219, 15);
            this.lblName.UseMnemonic = false;
            // 
            // lblDetails
            // 
            this.lblDetails.AutoEllipsis = true;
            this.lblDetails.Location = new System.Drawing.Point(28, 20);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(219, 45);
            this.lblDetails.UseMnemonic = false;
            // 
            // ucOpportunity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pctAddOpportunityActivity);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblDetails);
            this.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.Name = "ucOpportunity";
            this.Size = new System.Drawing.Size(250, 66);
            ((System.ComponentModel.ISupportInitialize)(this.pctAddOpportunityActivity)).EndInit();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.PictureBox pctAddOpportunityActivity;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDetails;
    }
}
