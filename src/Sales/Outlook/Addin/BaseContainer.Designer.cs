namespace Sales.Outlook.Addin
{
    partial class BaseContainer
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
            this.basePanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // basePanel
            // 
            this.basePanel.BackColor = System.Drawing.Color.White;
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Margin = new System.Windows.Forms.Padding(0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(320, 560);
            this.basePanel.TabIndex = 0;
            // 
            // BaseContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.basePanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BaseContainer";
            this.Size = new System.Drawing.Size(320, 560);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel basePanel;
    }
}
