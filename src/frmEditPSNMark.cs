/*
 * Edits one marking's hazmat link, marking text and side count in a modal dialog. The caller
 * passes the current PID, side code and text. Load maps these onto the dropdown, radio buttons and
 * text box. The combo and radio handlers keep the text box in step with the chosen hazmat.
 * btnUpdate_Click validates the input, writes the results back into the same fields and closes
 * with OK, and the caller then reads them through getPID, getNumSides and getPSN.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ShowMeDll
{
    public partial class frmEditPSNMark : Form
    {
        /// <summary>
        /// Entries are shown by their ToString text. Their order must match the engine's hazmat
        /// order, because a dropdown index is used as an engine index both in Load and in
        /// btnUpdate_Click.
        /// </summary>
        private ArrayList hazmats;
        private Engine engine;

        private int pidNumber;
        private int numSides;
        private string PSN = "";

        public frmEditPSNMark(Engine inEngine, ImageList imageListMarks, int imageIndex,
            int PID, int Sides, ArrayList inHazmats, string inPSN)
        {
            InitializeComponent();
            hazmats = inHazmats;
            pidNumber = PID;
            numSides = Sides;
            this.PSN = inPSN;
            imgMarking.Image = imageListMarks.Images[imageIndex];
            engine = inEngine;
        }

        private void frmEditPSNMark_Load(object sender, EventArgs e)
        {
            int i = 0;

            populateHazmatDropdown();

            // A PID of -1 matches neither branch, so the designer's placeholder text and the
            // preset 'on this load' choice stay as they are.
            if (pidNumber != 0 && pidNumber != -1)
            {
                for (i = 0; i < engine.GetNumHazmats(); i++)
                {
                    if (engine.GetHazmat(i).GetPID() == pidNumber)
                    {
                        // Setting the index raises cmbHazmats_SelectedIndexChanged, which replaces
                        // the text with the item's name, so the saved PSN has to be written back
                        // afterwards.
                        cmbHazmats.SelectedIndex = i;
                        txtMarkingText.Text = this.PSN;
                    }
                }
            }
            if (pidNumber == 0)
            {
                cmbHazmats.SelectedIndex = -1;
                txtMarkingText.Text = this.PSN;
                radHazNotOnLoad.Checked = true;
            }

            // Side codes are 1, 2 (opposing), 3, 4, and 5 for two non-opposing sides; any other
            // value falls back to 4 sides.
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

        private void populateHazmatDropdown()
        {
            int i = 0;
            for (i = 0; i < hazmats.Count; i++)
            {
                this.cmbHazmats.Items.Add(hazmats[i].ToString());
            }
        }

        public int getPID()
        {
            return pidNumber;
        }

        public int getNumSides()
        {
            return numSides;
        }

        public string getPSN()
        {
            return PSN;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            txtMarkingText.Text = txtMarkingText.Text.Trim();
            if (txtMarkingText.Text == "")
            {
                MessageBox.Show("Please enter the marking text", "Text left blank", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only the 'on this load' choice needs a hazmat; the 'not on this load' choice saves
            // PID 0.
            if (radHazOnLoad.Checked && (this.cmbHazmats.SelectedIndex == -1))
            {
                MessageBox.Show("Please select the associated hazardous material", "Select a HazMat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Rejects the designer's placeholder text left unchanged.
            if (txtMarkingText.Text == "Please Enter Marking Text")
            {
                MessageBox.Show("Please enter the marking text", "Text Required", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else
            {
                if (this.cmbHazmats.SelectedIndex != -1 && !radHazNotOnLoad.Checked)
                {
                    pidNumber = engine.GetHazmat(this.cmbHazmats.SelectedIndex).GetPID();
                }
                else
                {
                    pidNumber = 0;
                }

                // Exactly one radio button in the group is checked, so exactly one of these
                // assignments applies; two non-opposing sides is stored as 5, matching the Load
                // switch.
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
                this.PSN = txtMarkingText.Text;
                this.DialogResult = DialogResult.OK;
                // The results are plain fields, so the caller can still read them through the
                // getters after the dialog returns.
                this.Dispose();
            }
        }

        /// <summary>
        /// The marking text is the part after the first '-'. For example, "12 - Name" gives "Name",
        /// and "12 - Self-heating" gives "Self-heating".
        /// </summary>
        private void cmbHazmats_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] splitString = this.cmbHazmats.SelectedItem.ToString().Split(new char[] { '-' }, 2);
            this.txtMarkingText.ForeColor = System.Drawing.Color.Black;
            this.txtMarkingText.Text = splitString[1].Trim();
        }

        private void radHazNotOnLoad_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs on both check and uncheck of the 'not on this load' button. The
            // text is rebuilt from the selected item only when the choice returns to 'on this
            // load' and a hazmat is selected.
            if(this.radHazOnLoad.Checked){
                if(this.cmbHazmats.SelectedItem != null){
                    string[] splitString = this.cmbHazmats.SelectedItem.ToString().Split(new char[] { '-' }, 2);
                    this.txtMarkingText.Text = splitString[1].Trim();
                }
            }
        }
    }
}
