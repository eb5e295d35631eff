namespace external_dev_window
{
    partial class Slider2D
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bgPanel = new System.Windows.Forms.Panel();
            this.handlePanel = new System.Windows.Forms.Panel();
            this.bgPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgPanel
            // 
            this.bgPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bgPanel.Controls.Add(this.handlePanel);
            this.bgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgPanel.Location = new System.Drawing.Point(0, 0);
            this.bgPanel.Name = "bgPanel";
            this.bgPanel.Size = new System.Drawing.Size(128, 128);
            this.bgPanel.TabIndex = 1;
            this.bgPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bgPanel_MouseMove);
            this.bgPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bgPanel_MouseDown);
            this.bgPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bgPanel_MouseUp);
            // 
            // handlePanel
            // 
            this.handlePanel.BackColor = System.Drawing.Color.Gray;
            this.handlePanel.ForeColor = System.Drawing.Color.Black;
            this.handlePanel.Location = new System.Drawing.Point(60, 60);
            this.handlePanel.Name = "handlePanel";
            this.handlePanel.Size = new System.Drawing.Size(8, 8);
            this.handlePanel.TabIndex = 1;
            this.handlePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bgPanel_MouseMove);
            this.handlePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bgPanel_MouseDown);
            this.handlePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bgPanel_MouseUp);
            // 
            // Slider2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bgPanel);
            this.Name = "Slider2D";
            this.Size = new System.Drawing.Size(128, 128);
            this.bgPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel bgPanel;
        private System.Windows.Forms.Panel handlePanel;
    }
}
