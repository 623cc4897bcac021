namespace ShowMeDll
{
    partial class frmEditPlacard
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditPlacard));
            this.btnUpdate = new System.Windows.Forms.Button();
            this.imgPlacard = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtID = new System.Windows.Forms.TextBox();
            this.lblIDNumber = new System.Windows.Forms.Label();
            this.grpLocations = new System.Windows.Forms.GroupBox();
            this.rad4Sides = new System.Windows.Forms.RadioButton();
            this.rad3Sides = new System.Windows.Forms.RadioButton();
            this.rad2Non = new System.Windows.Forms.RadioButton();
            this.rad2Opp = new System.Windows.Forms.RadioButton();
            this.rad1Side = new System.Windows.Forms.RadioButton();
            this.chkMarkingLegal = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgPlacard)).BeginInit();
            this.grpLocations.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(111, 239);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // imgPlacard
            // 
            this.imgPlacard.Location = new System.Drawing.Point(23, 22);
            this.imgPlacard.Name = "imgPlacard";
            this.imgPlacard.Size = new System.Drawing.Size(150, 150);
            this.imgPlacard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgPlacard.TabIndex = 1;
            this.imgPlacard.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 239);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtID
            // 
            this.txtID.Location = new System.Drawing.Point(290, 150);
            this.txtID.MaxLength = 4;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(40, 20);
            this.txtID.TabIndex = 7;
            this.txtID.TextChanged += new System.EventHandler(this.txtID_TextChanged);
            // 
            // lblIDNumber
            // 
            this.lblIDNumber.AutoSize = true;
            this.lblIDNumber.Location = new System.Drawing.Point(223, 153);
            this.lblIDNumber.Name = "lblIDNumber";
            this.lblIDNumber.Size = new System.Drawing.Size(61, 13);
            this.lblIDNumber.TabIndex = 6;
            this.lblIDNumber.Text = "ID Number:";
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
            this.grpLocations.TabIndex = 7;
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
            // chkMarkingLegal
            // 
            this.chkMarkingLegal.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkMarkingLegal.Location = new System.Drawing.Point(200, 174);
            this.chkMarkingLegal.Name = "chkMarkingLegal";
            this.chkMarkingLegal.Size = new System.Drawing.Size(158, 59);
            this.chkMarkingLegal.TabIndex = 8;
            this.chkMarkingLegal.Text = "This marking is displayed in accordance with 49 CFR 172.302(a)";
            this.chkMarkingLegal.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkMarkingLegal.UseVisualStyleBackColor = true;
            this.chkMarkingLegal.Visible = false;
            this.chkMarkingLegal.CheckedChanged += new System.EventHandler(this.chkMarkingLegal_CheckedChanged);
            // 
            // frmEditPlacard
            // 
            this.AcceptButton = this.btnUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(368, 266);
            this.Controls.Add(this.chkMarkingLegal);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.grpLocations);
            this.Controls.Add(this.lblIDNumber);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.imgPlacard);
            this.Controls.Add(this.btnUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(384, 305);
            this.MinimumSize = new System.Drawing.Size(384, 305);
            this.Name = "frmEditPlacard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Details";
            this.Load += new System.EventHandler(this.frmEditPlacard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgPlacard)).EndInit();
            this.grpLocations.ResumeLayout(false);
            this.grpLocations.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.PictureBox imgPlacard;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtID;
        private System.Windows.Forms.Label lblIDNumber;
        private System.Windows.Forms.GroupBox grpLocations;
        private System.Windows.Forms.RadioButton rad4Sides;
        private System.Windows.Forms.RadioButton rad3Sides;
        private System.Windows.Forms.RadioButton rad2Non;
        private System.Windows.Forms.RadioButton rad2Opp;
        private System.Windows.Forms.RadioButton rad1Side;
        private System.Windows.Forms.CheckBox chkMarkingLegal;
    }
}
