/*
 * Builds a small load of hazmats on an Engine. It then opens the placard editor and the PSN
 * marking editor on copies of catalog entries, and prints what each dialog returns to the console.
 * Every catalog entry gets one blank image, so any imageIndex taken from the catalog is a valid
 * index into the list handed to the dialog.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ShowMeDll;

// Does the calling program's part: the image lists, the load's hazmats on an Engine, and the two
// dialogs, whose results it prints.
static class Program
{
    static ImageList BlankImages(int count)
    {
        ImageList images = new ImageList();
        // The bitmaps added below are also 48 by 48, matching this size.
        images.ImageSize = new Size(48, 48);
        for (int i = 0; i < count; i++)
            images.Images.Add(new Bitmap(48, 48));
        return images;
    }

    /// <summary>
    /// Windows Forms expects its UI thread to be a single-threaded apartment for modal dialogs.
    /// </summary>
    [STAThread]
    static void Main()
    {
        ImageList placardImages = BlankImages(Placard.AllPlacards.Length);
        ImageList markingImages = BlankImages(Marking.AllMarkings.Length);

        Engine engine = new Engine();
        engine.AddHazmat(new Hazmat(101));
        engine.AddHazmat(new Hazmat(105));
        // The search constructor takes the ID as an unmanaged ANSI pointer, followed by the PSN,
        // hazard class, weight, packing group, hazard zone, bulk flag and limited-quantity flag.
        engine.AddHazmat(new Hazmat(Marshal.StringToHGlobalAnsi("NA1993"), "Diesel fuel", "3", 1000, 3, ' ', true, false));
        ArrayList hazmats = new ArrayList();
        // The list is built in engine order, so combo entry i describes engine.GetHazmat(i).
        for (int i = 0; i < engine.GetNumHazmats(); i++)
            hazmats.Add(engine.GetHazmat(i).GetID() + " - " + engine.GetHazmat(i).GetRomanPSN());

        Placard placard = new Placard();
        // The dialog is fed from a copy, so the shared catalog entry is not edited.
        Placard.AllPlacards[58].CopyTo(placard);
        frmEditPlacard placardDialog = new frmEditPlacard(placardImages, placard.imageIndex, placard.ID, placard.Sides, true, 0);
        DialogResult result = placardDialog.ShowDialog();
        Console.WriteLine(result + ": placard ID " + placardDialog.getIdNumber() + ", sides " +
            placardDialog.getNumSides() + ", compliant " + placardDialog.getSideCompliant());

        Marking marking = new Marking();
        Marking.AllMarkings[1].CopyTo(marking);
        // The -1 names no saved hazmat, so no combo entry is preselected. A saved PID such as 105
        // would select that hazmat's entry instead.
        frmEditPSNMark markingDialog = new frmEditPSNMark(engine, markingImages, marking.imageIndex, -1, marking.Sides, hazmats, marking.PSN);
        result = markingDialog.ShowDialog();
        Console.WriteLine(result + ": marking PID " + markingDialog.getPID() + ", sides " +
            markingDialog.getNumSides() + ", PSN " + markingDialog.getPSN());
    }
}
