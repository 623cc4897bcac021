/*
 * Checks that Marking and Placard read their fields from engine-layout structs passed by address,
 * which is why the tests are unsafe. It also checks how catalog entries compare, and that CopyTo
 * leaves the catalog untouched when the copy changes. Finally, it checks that Violation_ShowMe
 * equality and hashing ignore only the last, enabled flag.
 */
using System.Collections;
using System.Runtime.InteropServices;
using ShowMeDll;
using Xunit;

public class ClassesTests
{
    // The engine's marking and placard objects, laid out as stubs/hmleng.c declares them.
    struct EngineMarking { public uint PID; public uint ID; public int Type; public System.IntPtr PSN; }
    /// <summary>
    /// CompatGroup is one byte here, and the Placard is expected to expose it as the char 'S'.
    /// </summary>
    struct EnginePlacard { public uint ID; public uint Class; public uint Division; public byte CompatGroup; }

    [Fact]
    public unsafe void Markings()
    {
        // The PSN is an unmanaged ANSI string. Type 2 must come back as MT_2205_PIH.
        EngineMarking engineMarking = new EngineMarking { PID = 105, ID = 1754, Type = 2, PSN = Marshal.StringToHGlobalAnsi("Inhalation hazard") };
        Marking marking = new Marking(&engineMarking);
        Assert.Equal(105, marking.PID);
        Assert.Equal(1754, marking.ID);
        Assert.Equal(Marking.Type.MT_2205_PIH, marking.type);
        Assert.Equal("Inhalation hazard", marking.PSN);

        // Catalog entries 4 and 5 must compare equal, while entries 4 and 6 must not.
        Assert.True(Marking.AllMarkings[4].Equals(Marking.AllMarkings[5]));
        Assert.False(Marking.AllMarkings[4].Equals(Marking.AllMarkings[6]));
        Marking copy = new Marking();
        Marking.AllMarkings[6].CopyTo(copy);
        // Entry 6 carries no PID or ID (-1 for both), its image index equals its slot, and it is a
        // side-compliant bulk gas marking.
        Assert.Equal(new object[] { -1, -1, 6, Marking.Type.MT_BULK_GAS, true },
            new object[] { copy.PID, copy.ID, copy.imageIndex, copy.type, copy.sideCompliant });
        // Changing the copy must leave the catalog's ID at -1, so CopyTo may not hand back the
        // catalog object itself.
        copy.ID = 1075;
        Assert.Equal(-1, Marking.AllMarkings[6].ID);
    }

    [Fact]
    public unsafe void Placards()
    {
        // Sides is not in the engine struct, yet the Placard must report 4.
        EnginePlacard enginePlacard = new EnginePlacard { ID = 1203, Class = 1, Division = 4, CompatGroup = (byte)'S' };
        Placard placard = new Placard(&enginePlacard);
        Assert.Equal(new object[] { 1203, 1u, 4u, 'S', 4 },
            new object[] { placard.ID, placard.Class, placard.Division, placard.CompatGroup, placard.Sides });
        // The built placard must equal catalog entry 31 but not entry 30.
        Assert.True(placard.Equals(Placard.AllPlacards[31]));
        Assert.False(placard.Equals(Placard.AllPlacards[30]));

        Placard copy = new Placard();
        Placard.AllPlacards[59].CopyTo(copy);
        // The copy of entry 59 must equal entry 37 while keeping image index 59, ID -1 and group
        // 'C'.
        Assert.True(copy.Equals(Placard.AllPlacards[37]));
        Assert.Equal(new object[] { -1, 59, 'C' }, new object[] { copy.ID, copy.imageIndex, copy.CompatGroup });
        copy.ID = 1993;
        Assert.Equal(-1, Placard.AllPlacards[59].ID);
    }

    [Fact]
    public void ViolationsDifferingOnlyInEnabledAreOne()
    {
        // The two violations differ only in their last argument, the enabled flag.
        Violation_ShowMe on = new Violation_ShowMe("172.504", "Placard missing", "P1", true);
        Violation_ShowMe off = new Violation_ShowMe("172.504", "Placard missing", "P1", false);
        Hashtable seen = new Hashtable();
        seen[on] = 1;
        seen[off] = 2;
        // Hashtable keys by GetHashCode and Equals, so the second store replaces the first and one
        // key remains. A different third argument, as on the last line, makes the violations
        // unequal.
        Assert.Single(seen);
        Assert.Equal(on.GetHashCode(), off.GetHashCode());
        Assert.False(on.Equals(new Violation_ShowMe("172.504", "Placard missing", "P2", true)));
    }
}
