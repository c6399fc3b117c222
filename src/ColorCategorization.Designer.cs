namespace ColorCategorization {
    partial class ColorCategorization {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button cmdSkip;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.PictureBox picDesign;
        private System.Windows.Forms.SplitContainer container;
        private System.Windows.Forms.TrackBar tbSize;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.cmdSkip = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.lblFilename = new System.Windows.Forms.Label();
            this.picDesign = new System.Windows.Forms.PictureBox();
            this.container = new System.Windows.Forms.SplitContainer();
            this.tbSize = new System.Windows.Forms.TrackBar();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesign)).BeginInit();
            this.container.Panel1.SuspendLayout();
            this.container.Panel2.SuspendLayout();
            this.container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSize)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoScroll = true;
            this.pnlButtons.Controls.Add(this.cmdSkip);
            this.pnlButtons.Controls.Add(this.cmdDelete);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(318, 613);
            this.pnlButtons.TabIndex = 0;
            // 
            // cmdSkip
            // 
            this.cmdSkip.AutoSize = true;
            this.cmdSkip.Location = new System.Drawing.Point(3, 3);
            this.cmdSkip.Name = "cmdSkip";
            this.cmdSkip.Size = new System.Drawing.Size(100, 50);
            this.cmdSkip.TabIndex = 0;
            this.cmdSkip.Text = "Skip";
            this.cmdSkip.UseVisualStyleBackColor = true;
            this.cmdSkip.Click += new System.EventHandler(this.cmdSkip_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.AutoSize = true;
            this.cmdDelete.Location = new System.Drawing.Point(109, 3);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(100, 50);
            this.cmdDelete.TabIndex = 1;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Visible = false;
            // 
            // lblFilename
            // 
            this.lblFilename.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilename.Location = new System.Drawing.Point(0, 585);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(321, 28);
            this.lblFilename.TabIndex = 1;
            this.lblFilename.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picDesign
            // 
            this.picDesign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picDesign.Location = new System.Drawing.Point(0, 0);
            this.picDesign.Name = "picDesign";
            this.picDesign.Size = new System.Drawing.Size(321, 585);
            this.picDesign.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDesign.TabIndex = 0;
            this.picDesign.TabStop = false;
            this.picDesign.Paint += new System.Windows.Forms.PaintEventHandler(this.picDesign_Paint);
            // 
            // container
            // 
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            // 
            // container.Panel1
            // 
            this.container.Panel1.Controls.Add(this.tbSize);
            this.container.Panel1.Controls.Add(this.picDesign);
            this.container.Panel1.Controls.Add(this.lblFilename);
            // 
            // container.Panel2
            // 
            this.container.Panel2.Controls.Add(this.pnlButtons);
            this.container.Size = new System.Drawing.Size(643, 613);
            this.container.SplitterDistance = 321;
            this.container.TabIndex = 1;
            // 
            // tbSize
            // 
            this.tbSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSize.Location = new System.Drawing.Point(108, 585);
            this.tbSize.Maximum = 500;
            this.tbSize.Minimum = 10;
            this.tbSize.Name = "tbSize";
            this.tbSize.Size = new System.Drawing.Size(213, 45);
            this.tbSize.TabIndex = 2;
            this.tbSize.TickFrequency = 10;
            this.tbSize.Value = 100;
            this.tbSize.Scroll += new System.EventHandler(this.tbSize_Scroll);
            // 
            // ColorCategorization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 613);
            this.Controls.Add(this.container);
            this.KeyPreview = true;
            this.Name = "ColorCategorization";
            this.Text = "Categorize Colors";
            this.Load += new System.EventHandler(this.ColorCategorization_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ColorCategorization_KeyDown);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesign)).EndInit();
            this.container.Panel1.ResumeLayout(false);
            this.container.Panel1.PerformLayout();
            this.container.Panel2.ResumeLayout(false);
            this.container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbSize)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
