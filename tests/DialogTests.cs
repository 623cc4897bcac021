/*
 * Drives frmEditPlacard and frmEditPSNMark modally through their named controls, as a user would.
 * It checks what their getters return after OK or Cancel, and the captions of the message boxes
 * raised by rejected input. Run schedules the user's steps once the dialog is showing, and
 * MessageOn uses a timer to dismiss the boxes that a click opens. The marking tests share one
 * Engine and one hazmat list, which Load builds on first use.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using ShowMeDll;
using Xunit;

public class DialogTests
{
    /// <summary>
    /// The counts passed in (75 and 16) keep every image index these tests pass to the dialogs
    /// within the list.
    /// </summary>
    static ImageList Images(int count)
    {
        ImageList images = new ImageList();
        for (int i = 0; i < count; i++)
            images.Images.Add(new Bitmap(16, 16));
        return images;
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        // Searches nested controls too and takes the first match. An unknown name throws on the
        // [0], and a control of another type throws on the cast.
        return (T)form.Controls.Find(name, true)[0];
    }

    // Shows the dialog as a caller does and runs the user's part once it is on screen; a failed
    // assertion closes the dialog and fails the test.
    static DialogResult Run(Form form, Action user)
    {
        ExceptionDispatchInfo failure = null;
        // BeginInvoke posts the steps to the dialog's own message loop, so they run while
        // ShowDialog is still blocking the test.
        form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
        {
            try { user(); }
            catch (Exception ex)
            {
                // An exception cannot leave the modal loop for the test, so it is captured with
                // its stack trace and rethrown after ShowDialog returns.
                failure = ExceptionDispatchInfo.Capture(ex);
                // Closing ends ShowDialog, so a failed step cannot leave the test waiting on an
                // open dialog.
                if (!form.IsDisposed) form.Close();
            }
        }));
        DialogResult result = form.ShowDialog();
        if (failure != null) failure.Throw();
        return result;
    }

    // Clicks the button and closes the message boxes that the click shows; returns their caption.
    static string MessageOn(Action click)
    {
        string caption = null;
        // A Windows Forms timer ticks on the UI thread through whatever message loop is running,
        // including the modal loop of a box that click is blocked in.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Each tick closes at most the first open form whose type is named MessageBoxForm.
            // Later boxes from the same click are closed on later ticks, and the caption kept is
            // the last one seen.
            foreach (Form open in Application.OpenForms)
                if (open.GetType().Name == "MessageBoxForm")
                {
                    caption = open.Text;
                    open.Close();
                    return;
                }
        };
        timer.Start();
        try { click(); }
        finally { timer.Stop(); }
        return caption;
    }

    [Fact]
    public void EditPlacard()
    {
        // The arguments are 75 images, image 58, ID 1203, 4 sides and compliant.
        frmEditPlacard form = new frmEditPlacard(Images(75), 58, 1203, 4, true, 0);
        DialogResult result = Run(form, () =>
        {
            Assert.Equal("1203", Find<TextBox>(form, "txtID").Text);
            Find<TextBox>(form, "txtID").Text = "1993";
            // Picking two opposite sides must give 2 sides and make getSideCompliant false,
            // although true was passed in.
            Find<RadioButton>(form, "rad2Opp").Checked = true;
            Find<Button>(form, "btnUpdate").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(1993, form.getIdNumber());
        Assert.Equal(2, form.getNumSides());
        Assert.False(form.getSideCompliant());
    }

    [Fact]
    public void PlacardRefusesEmptyAndZeroIds()
    {
        // Cancel must keep the constructor's 4 sides and compliance, even though rad1Side was
        // checked.
        frmEditPlacard form = new frmEditPlacard(Images(75), 58, 1203, 4, true, 1);
        DialogResult result = Run(form, () =>
        {
            TextBox id = Find<TextBox>(form, "txtID");
            Button update = Find<Button>(form, "btnUpdate");
            Find<RadioButton>(form, "rad1Side").Checked = true;
            id.Text = "";
            // Both the empty ID and the ID "0" are refused with the same caption, and the form
            // stays open.
            Assert.Equal("Invalid ID Number", MessageOn(update.PerformClick));
            id.Text = "0";
            Assert.Equal("Invalid ID Number", MessageOn(update.PerformClick));
            Assert.True(form.Visible);
            Find<Button>(form, "btnCancel").PerformClick();
        });
        Assert.Equal(DialogResult.Cancel, result);
        Assert.Equal(4, form.getNumSides());
        Assert.True(form.getSideCompliant());
    }

    [Fact]
    public void PlacardStripsNonDigitsFromTheId()
    {
        // An ID of -1 starts the box empty.
        frmEditPlacard form = new frmEditPlacard(Images(75), 58, -1, 4, true, 0);
        Run(form, () =>
        {
            TextBox id = Find<TextBox>(form, "txtID");
            Assert.Equal("", id.Text);
            // Editing the text removes the non-digits and shows a caption spelled with a lowercase
            // n. Here "12a4" becomes "124", and pasting "UN12" below becomes "12".
            Assert.Equal("Invalid ID number", MessageOn(() => id.Text = "12a4"));
            Assert.Equal("124", id.Text);
            id.Text = "";
            Assert.Equal("Invalid ID number", MessageOn(() => id.Paste("UN12")));
            Assert.Equal("12", id.Text);
            Find<Button>(form, "btnUpdate").PerformClick();
        });
        // getIdNumber parses the cleaned text, so it returns 12.
        Assert.Equal(12, form.getIdNumber());
    }

    [Fact]
    public void PlacardWithoutIdHidesTheBoxAndGivesZero()
    {
        // Image 38 with ID 0 hides both the ID box and the compliance checkbox. The dialog then
        // returns ID 0 and the 3 sides it was given.
        frmEditPlacard form = new frmEditPlacard(Images(75), 38, 0, 3, true, 0);
        DialogResult result = Run(form, () =>
        {
            Assert.False(Find<TextBox>(form, "txtID").Visible);
            Assert.False(Find<CheckBox>(form, "chkMarkingLegal").Visible);
            Find<Button>(form, "btnUpdate").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(0, form.getIdNumber());
        Assert.Equal(3, form.getNumSides());
    }

    [Fact]
    public void HydrogenSulfideMarkingOffersComplianceCheckbox()
    {
        // Image 15 shows the compliance checkbox, checked from the true passed in and citing
        // 172.327(c). The ID box is hidden, so getIdNumber gives 0 rather than 1267.
        frmEditPlacard form = new frmEditPlacard(Images(75), 15, 1267, 5, true, 1);
        Run(form, () =>
        {
            CheckBox legal = Find<CheckBox>(form, "chkMarkingLegal");
            Assert.True(legal.Visible && legal.Checked);
            Assert.Contains("172.327(c)", legal.Text);
            Assert.False(Find<TextBox>(form, "txtID").Visible);
            legal.Checked = false;
            Find<Button>(form, "btnUpdate").PerformClick();
        });
        Assert.False(form.getSideCompliant());
        Assert.Equal(0, form.getIdNumber());
        Assert.Equal(5, form.getNumSides());
    }

    /// <summary>
    /// These statics are shared by all marking tests, and Load fills the list once only, so a
    /// second fill cannot duplicate its entries.
    /// </summary>
    static Engine engine;
    static ArrayList hazmats = new ArrayList();

    // The caller's part: the load's hazmats on an Engine, and their "ID - PSN" list in that order.
    static Engine Load()
    {
        if (engine != null)
            return engine;
        engine = new Engine();
        // The order sets the combo indices: entry 0 is PID 101 and entry 1 is PID 105.
        foreach (uint pid in new uint[] { 101, 105 })
        {
            Hazmat hazmat = new Hazmat(pid);
            engine.AddHazmat(hazmat);
            hazmats.Add(hazmat.GetID() + " - " + hazmat.GetRomanPSN());
        }
        return engine;
    }

    [Fact]
    public void EditMarking()
    {
        // The arguments are image 2, no saved hazmat (-1), 4 sides and an empty PSN. Selecting
        // entry 1 copies PID 105's PSN into the text box.
        frmEditPSNMark form = new frmEditPSNMark(Load(), Images(16), 2, -1, 4, hazmats, "");
        DialogResult result = Run(form, () =>
        {
            Find<ComboBox>(form, "cmbHazmats").SelectedIndex = 1;
            Assert.Equal("Chlorosulfonic acid", Find<TextBox>(form, "txtMarkingText").Text);
            Find<RadioButton>(form, "rad3Sides").Checked = true;
            Find<Button>(form, "btnUpdate").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(105, form.getPID());
        Assert.Equal("Chlorosulfonic acid", form.getPSN());
        Assert.Equal(3, form.getNumSides());
    }

    [Fact]
    public void MarkingRefusesMissingTextOrHazmatAndTakesOneNotOnTheLoad()
    {
        // Image 0 with an empty PSN shows a prompt text. The update is refused with no hazmat
        // chosen, then with only the prompt text, then with whitespace, and getPID stays -1
        // throughout. A hazmat not on the load is finally accepted with PID 0.
        frmEditPSNMark form = new frmEditPSNMark(Load(), Images(16), 0, -1, 4, hazmats, "");
        DialogResult result = Run(form, () =>
        {
            TextBox text = Find<TextBox>(form, "txtMarkingText");
            Button update = Find<Button>(form, "btnUpdate");
            Assert.Equal("Please Enter Marking Text", text.Text);
            Find<RadioButton>(form, "rad1Side").Checked = true;
            Assert.Equal("Select a HazMat", MessageOn(update.PerformClick));
            Find<RadioButton>(form, "radHazNotOnLoad").Checked = true;
            Assert.Equal("Text Required", MessageOn(update.PerformClick));
            text.Text = "   ";
            Assert.Equal("Text left blank", MessageOn(update.PerformClick));
            Assert.Equal(-1, form.getPID());
            text.Text = "Marine pollutant";
            update.PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(0, form.getPID());
        Assert.Equal("Marine pollutant", form.getPSN());
        Assert.Equal(1, form.getNumSides());
    }

    [Fact]
    public void MarkingSelectsItsSavedHazmatAndKeepsItsText()
    {
        // Saved PID 105 selects combo entry 1, and the saved PSN is kept rather than replaced by
        // the hazmat's own PSN.
        frmEditPSNMark form = new frmEditPSNMark(Load(), Images(16), 4, 105, 5, hazmats, "Inhalation hazard");
        Run(form, () =>
        {
            Assert.Equal(1, Find<ComboBox>(form, "cmbHazmats").SelectedIndex);
            Assert.Equal("Inhalation hazard", Find<TextBox>(form, "txtMarkingText").Text);
            Find<Button>(form, "btnUpdate").PerformClick();
        });
        Assert.Equal(105, form.getPID());
        Assert.Equal("Inhalation hazard", form.getPSN());
        Assert.Equal(5, form.getNumSides());
    }
}
