namespace ShowMeDll
{
    partial class frmEditPSNMark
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditPSNMark));
            this.imgMarking = new System.Windows.Forms.PictureBox();
            this.grpLocations = new System.Windows.Forms.GroupBox();
            this.rad4Sides = new System.Windows.Forms.RadioButton();
            this.rad3Sides = new System.Windows.Forms.RadioButton();
            this.rad2Non = new System.Windows.Forms.RadioButton();
            this.rad2Opp = new System.Windows.Forms.RadioButton();
            this.rad1Side = new System.Windows.Forms.RadioButton();
            this.txtMarkingText = new System.Windows.Forms.TextBox();
            this.lblText = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbHazmats = new System.Windows.Forms.ComboBox();
            this.grpDescribes = new System.Windows.Forms.GroupBox();
            this.radHazNotOnLoad = new System.Windows.Forms.RadioButton();
            this.radHazOnLoad = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.imgMarking)).BeginInit();
            this.grpLocations.SuspendLayout();
            this.grpDescribes.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgMarking
            // 
            this.imgMarking.Location = new System.Drawing.Point(23, 22);
            this.imgMarking.Name = "imgMarking";
            this.imgMarking.Size = new System.Drawing.Size(150, 150);
            this.imgMarking.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgMarking.TabIndex = 0;
            this.imgMarking.TabStop = false;
            // 
            // grpLocations
            // 
            this.grpLocations.Controls.Add(this.rad4Sides);
            this.grpLocations.Controls.Add(this.rad3Sides);
            this.grpLocations.Controls.Add(this.rad2Non);
            this.grpLocations.Controls.Add(this.rad2Opp);
            this.grpLocations.Controls.Add(this.rad1Side);
            this.grpLocations.Location = new System.Drawing.Point(200, 22);
            this.grpLocations.Name = "grpLocations";
            this.grpLocations.Size = new System.Drawing.Size(158, 117);
            this.grpLocations.TabIndex = 8;
            this.grpLocations.TabStop = false;
            this.grpLocations.Text = "Locations:";
            // 
            // rad4Sides
            // 
            this.rad4Sides.AutoSize = true;
            this.rad4Sides.Checked = true;
            this.rad4Sides.Location = new System.Drawing.Point(13, 94);
            this.rad4Sides.Name = "rad4Sides";
            this.rad4Sides.Size = new System.Drawing.Size(60, 17);
            this.rad4Sides.TabIndex = 4;
            this.rad4Sides.TabStop = true;
            this.rad4Sides.Text = "4 Sides";
            this.rad4Sides.UseVisualStyleBackColor = true;
            // 
            // rad3Sides
            // 
            this.rad3Sides.AutoSize = true;
            this.rad3Sides.Location = new System.Drawing.Point(13, 75);
            this.rad3Sides.Name = "rad3Sides";
            this.rad3Sides.Size = new System.Drawing.Size(60, 17);
            this.rad3Sides.TabIndex = 3;
            this.rad3Sides.Text = "3 Sides";
            this.rad3Sides.UseVisualStyleBackColor = true;
            // 
            // rad2Non
            // 
            this.rad2Non.AutoSize = true;
            this.rad2Non.Location = new System.Drawing.Point(13, 56);
            this.rad2Non.Name = "rad2Non";
            this.rad2Non.Size = new System.Drawing.Size(131, 17);
            this.rad2Non.TabIndex = 2;
            this.rad2Non.Text = "2 Non-Opposing Sides";
            this.rad2Non.UseVisualStyleBackColor = true;
            // 
            // rad2Opp
            // 
            this.rad2Opp.AutoSize = true;
            this.rad2Opp.Location = new System.Drawing.Point(13, 37);
            this.rad2Opp.Name = "rad2Opp";
            this.rad2Opp.Size = new System.Drawing.Size(108, 17);
            this.rad2Opp.TabIndex = 1;
            this.rad2Opp.Text = "2 Opposing Sides";
            this.rad2Opp.UseVisualStyleBackColor = true;
            // 
            // rad1Side
            // 
            this.rad1Side.AutoSize = true;
            this.rad1Side.Location = new System.Drawing.Point(13, 19);
            this.rad1Side.Name = "rad1Side";
            this.rad1Side.Size = new System.Drawing.Size(55, 17);
            this.rad1Side.TabIndex = 0;
            this.rad1Side.Text = "1 Side";
            this.rad1Side.UseVisualStyleBackColor = true;
            // 
            // txtMarkingText
            // 
            this.txtMarkingText.Location = new System.Drawing.Point(36, 334);
            this.txtMarkingText.MaxLength = 100;
            this.txtMarkingText.Name = "txtMarkingText";
            this.txtMarkingText.Size = new System.Drawing.Size(308, 20);
            this.txtMarkingText.TabIndex = 5;
            this.txtMarkingText.Text = "Please Enter Marking Text";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new System.Drawing.Point(20, 318);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(85, 13);
            this.lblText.TabIndex = 9;
            this.lblText.Text = "Marking Text:";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(98, 367);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 10;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(193, 367);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cmbHazmats
            // 
            this.cmbHazmats.FormattingEnabled = true;
            this.cmbHazmats.Location = new System.Drawing.Point(37, 42);
            this.cmbHazmats.Name = "cmbHazmats";
            this.cmbHazmats.Size = new System.Drawing.Size(284, 21);
            this.cmbHazmats.TabIndex = 12;
            this.cmbHazmats.Text = "Please Select A Hazmat";
            this.cmbHazmats.SelectedIndexChanged += new System.EventHandler(this.cmbHazmats_SelectedIndexChanged);
            // 
            // grpDescribes
            // 
            this.grpDescribes.Controls.Add(this.radHazNotOnLoad);
            this.grpDescribes.Controls.Add(this.radHazOnLoad);
            this.grpDescribes.Controls.Add(this.cmbHazmats);
            this.grpDescribes.Location = new System.Drawing.Point(23, 194);
            this.grpDescribes.Name = "grpDescribes";
            this.grpDescribes.Size = new System.Drawing.Size(333, 106);
            this.grpDescribes.TabIndex = 14;
            this.grpDescribes.TabStop = false;
            this.grpDescribes.Text = "This Marking Describes:";
            // 
            // radHazNotOnLoad
            // 
            this.radHazNotOnLoad.AutoSize = true;
            this.radHazNotOnLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radHazNotOnLoad.Location = new System.Drawing.Point(16, 77);
            this.radHazNotOnLoad.Name = "radHazNotOnLoad";
            this.radHazNotOnLoad.Size = new System.Drawing.Size(180, 17);
            this.radHazNotOnLoad.TabIndex = 15;
            this.radHazNotOnLoad.Text = "A HazMat NOT on this load";
            this.radHazNotOnLoad.UseVisualStyleBackColor = true;
            this.radHazNotOnLoad.CheckedChanged += new System.EventHandler(this.radHazNotOnLoad_CheckedChanged);
            // 
            // radHazOnLoad
            // 
            this.radHazOnLoad.AutoSize = true;
            this.radHazOnLoad.Checked = true;
            this.radHazOnLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radHazOnLoad.Location = new System.Drawing.Point(16, 19);
            this.radHazOnLoad.Name = "radHazOnLoad";
            this.radHazOnLoad.Size = new System.Drawing.Size(150, 17);
            this.radHazOnLoad.TabIndex = 14;
            this.radHazOnLoad.TabStop = true;
            this.radHazOnLoad.Text = "A HazMat on this load";
            this.radHazOnLoad.UseVisualStyleBackColor = true;
            // 
            // frmEditPSNMark
            // 
            this.AcceptButton = this.btnUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 402);
            this.Controls.Add(this.grpDescribes);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtMarkingText);
            this.Controls.Add(this.grpLocations);
            this.Controls.Add(this.imgMarking);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(376, 441);
            this.MinimumSize = new System.Drawing.Size(376, 441);
            this.Name = "frmEditPSNMark";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Marking Details";
            this.Load += new System.EventHandler(this.frmEditPSNMark_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgMarking)).EndInit();
            this.grpLocations.ResumeLayout(false);
            this.grpLocations.PerformLayout();
            this.grpDescribes.ResumeLayout(false);
            this.grpDescribes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox imgMarking;
        private System.Windows.Forms.GroupBox grpLocations;
        private System.Windows.Forms.RadioButton rad4Sides;
        private System.Windows.Forms.RadioButton rad3Sides;
        private System.Windows.Forms.RadioButton rad2Non;
        private System.Windows.Forms.RadioButton rad2Opp;
        private System.Windows.Forms.RadioButton rad1Side;
        private System.Windows.Forms.TextBox txtMarkingText;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbHazmats;
        private System.Windows.Forms.GroupBox grpDescribes;
        private System.Windows.Forms.RadioButton radHazOnLoad;
        private System.Windows.Forms.RadioButton radHazNotOnLoad;
    }
}
