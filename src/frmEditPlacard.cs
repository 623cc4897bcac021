/*
 * Edits a placard's side count in a modal dialog and, depending on how it is opened, also its ID
 * number and a compliance checkbox. The constructor stores the incoming values, and Load chooses
 * which controls appear from type, imageIndex and idNumber. btnUpdate_Click validates the visible
 * inputs, writes idNumber, numSides and, on the ID path, sideCompliant back into the fields, then
 * closes with OK. Callers read the results through getIdNumber, getNumSides and getSideCompliant
 * after the dialog returns. chkMarkingLegal_CheckedChanged also keeps sideCompliant equal to the
 * checkbox.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ShowMeDll
{
    public partial class frmEditPlacard : Form
    {
        /// <summary>
        /// An ID of 0 means no ID box is shown, and -1 shows an empty box to fill in. The saved ID
        /// is nonzero when the box was shown and 0 otherwise.
        /// </summary>
        private int idNumber;
        private int numSides;
        private int imageIndex;
        /// <summary>
        /// Together with imageIndex, this decides in Load whether the compliance checkbox appears
        /// and which regulation it cites.
        /// </summary>
        private int type;

        /// <summary>
        /// Defaults to true; the constructor overwrites it with the caller's value.
        /// </summary>
        private Boolean sideCompliant = true;

        public frmEditPlacard(ImageList imageListPlacs, int inImageIndex, int ID, int Sides, Boolean inSideCompliant, int inType)
        {
            InitializeComponent();
            idNumber = ID;
            numSides = Sides;
            sideCompliant = inSideCompliant;
            imageIndex = inImageIndex;
            imgPlacard.Image = imageListPlacs.Images[imageIndex];
            type = inType;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            //if visible, then the form is meant to edit the ID
            if (txtID.Visible)
            {
                //if txtPID empty.. it is 0.. show message
                txtID.Text.Trim();
                // Empty text is rejected and focus is returned to the box; txtID_TextChanged has
                // already stripped non-digit characters.
                if (txtID.Text == "")
                {
                    MessageBox.Show("Please enter a valid ID number.", "Invalid ID Number", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtID.Select();
                    return;
                }
                else
                {
                    if (txtID.Text != "")
                    {
                        // MaxLength is 4, so at most 9999 reaches this conversion, which fits a
                        // 16-bit value. An all-zero entry such as '0000' converts to 0 and is
                        // refused below.
                        idNumber = Convert.ToInt16(txtID.Text);
                        if (idNumber == 0)
                        {
                            MessageBox.Show("Please enter a valid ID number.", "Invalid ID Number", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtID.Select();
                            return;
                        }
                        else
                        {
                            // These side codes match the Load switch: two non-opposing sides is
                            // stored as 5.
                            if (rad1Side.Checked)
                            {
                                numSides = 1;
                            }
                            if (rad2Opp.Checked)
                            {
                                numSides = 2;
                            }
                            if (rad2Non.Checked)
                            {
                                numSides = 5;
                            }
                            if (rad3Sides.Checked)
                            {
                                numSides = 3;
                            }
                            if (rad4Sides.Checked)
                            {
                                numSides = 4;
                            }
                            // When the checkbox is hidden (type other than 1), Load never checks
                            // it, so this stores false.
                            if (chkMarkingLegal.Checked)
                            {
                                sideCompliant = true;
                            }
                            else
                            {
                                sideCompliant = false;
                            }
                            this.DialogResult = DialogResult.OK;
                            this.Dispose();
                        }
                    }
                }
            }
            else
            {
                // With the ID box hidden, the ID is reset to 0. sideCompliant is not set here and
                // keeps whatever the constructor or chkMarkingLegal_CheckedChanged left.
                idNumber = 0;
                if (rad1Side.Checked)
                {
                    numSides = 1;
                }
                if (rad2Opp.Checked)
                {
                    numSides = 2;
                }
                if (rad2Non.Checked)
                {
                    numSides = 5;
                }
                if (rad3Sides.Checked)
                {
                    numSides = 3;
                }
                if (rad4Sides.Checked)
                {
                    numSides = 4;
                }
                this.DialogResult = DialogResult.OK;
                this.Dispose();
                
            }
            
        }

        public int getIdNumber()
        {
            return idNumber;
        }


        public int getNumSides()
        {
            return numSides;
        }
        
        public Boolean getSideCompliant()
        {
           return sideCompliant;
        }

        private void txtID_TextChanged(object sender, EventArgs e)
        {
            int caretLocation = 0;

            // Removes every copy of the first non-digit character found and puts the caret where
            // that character was; for example '1A2' becomes '12' with the caret after '1'.
            // Assigning Text raises this handler again, so any remaining bad characters are
            // handled by that nested call.
            foreach (char c in txtID.Text.ToCharArray())
            {
                if (!(Char.IsNumber(c)))
                {
                    caretLocation = txtID.Text.IndexOf(c);
                    txtID.Text = txtID.Text.Replace(c.ToString(), "");
                    txtID.Select(caretLocation, 0);

                    MessageBox.Show("Please enter only the numerical part of the ID number.", "Invalid ID number", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                }
            }
        }

        private void frmEditPlacard_Load(object sender, EventArgs e)
        {
            txtID.Visible = false;
            lblIDNumber.Visible = false;
            chkMarkingLegal.Visible = false;

            // The tooltip is added to components, so the designer's Dispose releases it with the
            // form.
            ToolTip toolTip = new ToolTip(components);
            toolTip.AutoPopDelay = 1000000;
            toolTip.InitialDelay = 400;
            toolTip.ReshowDelay = 0;
            toolTip.BackColor = System.Drawing.Color.LightGray;
            toolTip.ForeColor = System.Drawing.Color.Black;
            toolTip.ShowAlways = true;

            // This branch shows only the checkbox, with the §172.327(c) text, and keeps the ID box
            // hidden, so Update takes the path that sets the ID to 0.
            if (type == 1 && imageIndex == 15)
            {
                chkMarkingLegal.Text = "This marking is displayed in accordance with 49 CFR §172.327(c)";
                toolTip.SetToolTip(chkMarkingLegal, "49 CFR §172.327(c) As an alternative to the marking required in (a) and (b) of this section,\n a label, tag, or sign may be displayed at each location (e.g., manhole, loading head)\n where exposure to hydrogen sulfide vapors may occur. The label, tag, or sign must be\n durable, in English, and printed legibly and of a size relative to the package with a\n warning statement such as \"Danger, Possible Hydrogen Sulfide Inhalation Hazard\" to\n communicate the possible risk of exposure to harmful concentrations of hydrogen sulfide gas.");
                chkMarkingLegal.Visible = true;
                // Setting Checked raises chkMarkingLegal_CheckedChanged, which keeps sideCompliant
                // equal to the checkbox.
                if (sideCompliant)
                {
                    chkMarkingLegal.Checked = true;
                }
                else
                {
                    chkMarkingLegal.Checked = false;
                }
            }
            //if an ID number is given, then show the text box
            else if (idNumber != 0)
            {
                txtID.Visible = true;
                lblIDNumber.Visible = true;
                chkMarkingLegal.Text = "This marking is displayed in accordance with 49 CFR §172.302(a)";
                toolTip.SetToolTip(chkMarkingLegal, "49 CFR §172.302(a) Identification numbers. Except as otherwise provided in this subpart,\nno person may offer for transportation or transport a hazardous material in a bulk\npackaging unless the packaging is marked as required by §172.332 with the\n identification number specified for the material in the §172.101 Table--\n (a)(1) On each side and each end, if the packaging has a capacity of\n  3,785 L (1,000 gallons) or more;\n (a)(2) On two opposing sides, if the packaging has a capacity of less than\n  3,785 L (1,000 gallons); or\n (a)(3) For cylinders permanently installed on a tube trailer motor vehicle,\n  on each side and each end of the motor vehicle.");
                // The checkbox is shown only for type 1; for other types the ID box appears
                // without it.
                if (type == 1)
                {
                    chkMarkingLegal.Visible = true;
                    if (sideCompliant)
                    {
                        chkMarkingLegal.Checked = true;
                    }
                    else
                    {
                        chkMarkingLegal.Checked = false;
                    }
                }
                txtID.Select();
                // A value of -1 opens the box empty for a new ID; any other value is shown for
                // editing.
                if (idNumber == -1)
                {
                    txtID.Text = "";
                }
                else
                {
                    txtID.Text = idNumber.ToString();
                }
            }
            else
            {
                //otherwise hide it
                txtID.Visible = false;
                lblIDNumber.Visible = false;
                chkMarkingLegal.Visible = false;
            }

            // The default case falls back to 4 sides, matching the designer's preset.
            switch (numSides)
            {
                case 1:
                    rad1Side.Checked = true;
                    break;
                case 2:
                    rad2Opp.Checked = true;
                    break;
                case 3:
                    rad3Sides.Checked = true;
                    break;
                case 4:
                    rad4Sides.Checked = true;
                    break;
                case 5:
                    rad2Non.Checked = true;
                    break;
                default:
                    rad4Sides.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Keeps sideCompliant in step with the box, including changes made by Load, so it is
        /// current on the Update path that does not read the checkbox.
        /// </summary>
        private void chkMarkingLegal_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMarkingLegal.Checked)
            {
                sideCompliant = true;
            }
            else
            {
                sideCompliant = false;
            }
        }
    }
}
