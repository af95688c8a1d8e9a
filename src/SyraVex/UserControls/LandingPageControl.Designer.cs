namespace SyraVex.UserControls
{
    partial class LandingPageControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandingPageControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.accordion = new ExpanderApp.Accordion();
            this.loader = new Loader();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnHideTaskPane = new System.Windows.Forms.Button();
            this.toggleAddIn = new System.Windows.Forms.Button();
            this.messagePanel = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.logout = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.messagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMargin = new System.Drawing.Size(0, 5);
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.accordion);
            this.panel1.Controls.Add(this.loader);
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Margin = new System.Windows.Forms.Padding(5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(265, 480);
            this.panel1.TabIndex = 0;
            // 
            // accordion
            // 
            this.accordion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.accordion.AutoSize = true;
            this.accordion.BackColor = System.Drawing.Color.White;
            this.accordion.Location = new System.Drawing.Point(0, 0);
            this.accordion.Margin = new System.Windows.Forms.Padding(0, 0, 30, 30);
            this.accordion.MinimumSize = new System.Drawing.Size(274, 300);
            this.accordion.Name = "accordion";
            this.accordion.Size = new System.Drawing.Size(291, 300);
            this.accordion.TabIndex = 0;
            // 
            // loader
            // 
            this.loader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.loader.AutoSize = true;
            this.loader.BackColor = System.Drawing.Color.White;
            this.loader.Location = new System.Drawing.Point(0, -75);
            this.loader.Margin = new System.Windows.Forms.Padding(0);
            this.loader.Name = "loader";
            this.loader.Size = new System.Drawing.Size(265, 475);
            this.loader.TabIndex = 1;
            // 
            // headerPanel
            // 
            this.headerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.headerPanel.AutoSize = true;
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(70)))), ((int)(((byte)(139)))));
            this.headerPanel.Controls.Add(this.logout);
            this.headerPanel.Controls.Add(this.pictureBox1);
            this.headerPanel.Controls.Add(this.btnHideTaskPane);
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(307, 39);
            this.headerPanel.TabIndex = 3;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.ForeColor = System.Drawing.Color.White;
            this.checkBox1.Location = new System.Drawing.Point(96, 12);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "Show Sync";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SyraVex.Properties.Resources.SS_logo_white;
            this.pictureBox1.Location = new System.Drawing.Point(2, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(91, 39);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // btnHideTaskPane
            // 
            this.btnHideTaskPane.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnHideTaskPane.FlatAppearance.BorderSize = 0;
            this.btnHideTaskPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHideTaskPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHideTaskPane.ForeColor = System.Drawing.Color.White;
            this.btnHideTaskPane.Location = new System.Drawing.Point(277, 0);
            this.btnHideTaskPane.Name = "btnHideTaskPane";
            this.btnHideTaskPane.Size = new System.Drawing.Size(30, 39);
            this.btnHideTaskPane.TabIndex = 2;
            this.btnHideTaskPane.Text = ">>";
            this.btnHideTaskPane.UseVisualStyleBackColor = true;
            // 
            // toggleAddIn
            // 
            this.toggleAddIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleAddIn.Dock = System.Windows.Forms.DockStyle.Right;
            this.toggleAddIn.FlatAppearance.BorderSize = 0;
            this.toggleAddIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleAddIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toggleAddIn.ForeColor = System.Drawing.Color.White;
            this.toggleAddIn.Location = new System.Drawing.Point(234, 0);
            this.toggleAddIn.Margin = new System.Windows.Forms.Padding(0);
            this.toggleAddIn.Name = "toggleAddIn";
            this.toggleAddIn.Size = new System.Drawing.Size(43, 39);
            this.toggleAddIn.TabIndex = 5;
            this.toggleAddIn.Text = ">>";
            this.toggleAddIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toggleAddIn.UseVisualStyleBackColor = true;
            this.toggleAddIn.Visible = false;
            this.toggleAddIn.Click += new System.EventHandler(this.toggleAddIn_Click);
            // 
            // messagePanel
            // 
            this.messagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.messagePanel.AutoSize = true;
            this.messagePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(207)))), ((int)(((byte)(92)))));
            this.messagePanel.Controls.Add(this.lblMessage);
            this.messagePanel.Location = new System.Drawing.Point(0, 39);
            this.messagePanel.Margin = new System.Windows.Forms.Padding(0);
            this.messagePanel.Name = "messagePanel";
            this.messagePanel.Size = new System.Drawing.Size(307, 36);
            this.messagePanel.TabIndex = 3;
            this.messagePanel.Visible = false;
            this.messagePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.messagePanel_Paint);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(3, 10);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(1);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(98, 16);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "sdfdsfdsfdsfdsf";
            // 
            // logout
            // 
            this.logout.AutoSize = true;
            this.logout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.logout.Dock = System.Windows.Forms.DockStyle.Right;
            this.logout.FlatAppearance.BorderSize = 0;
            this.logout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.logout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logout.ForeColor = System.Drawing.Color.White;
            this.logout.Image = ((System.Drawing.Image)(resources.GetObject("logout.Image")));
            this.logout.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.logout.Location = new System.Drawing.Point(195, 0);
            this.logout.Margin = new System.Windows.Forms.Padding(0);
            this.logout.Name = "logout";
            this.logout.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.logout.Size = new System.Drawing.Size(82, 39);
            this.logout.TabIndex = 7;
            this.logout.Text = "Logout";
            this.logout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.logout.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.logout.UseVisualStyleBackColor = true;
            this.logout.Click += new System.EventHandler(this.logout_Click);
            // 
            // LandingPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.messagePanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "LandingPageControl";
            this.Size = new System.Drawing.Size(275, 560);
            this.Load += new System.EventHandler(this.LandingPageControl_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.messagePanel.ResumeLayout(false);
            this.messagePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Panel panel1;
        protected internal ExpanderApp.Accordion accordion;
        public System.Windows.Forms.Panel messagePanel;
        private System.Windows.Forms.Panel headerPanel;
        public System.Windows.Forms.Label lblMessage;
        public Loader loader;
        private System.Windows.Forms.Button btnHideTaskPane;
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Button toggleAddIn;
        private System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.Button logout;
    }
}
