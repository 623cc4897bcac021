/*
 * Exercises the three ways of making a Hazmat: from a PID alone, from a PID with shipment details,
 * and by searching on ID, PSN and hazard class. It then reads record facts through the accessors.
 * It also checks the exact exception messages raised for unknown records and for shipment details
 * that a record forbids.
 */
using System;
using System.Runtime.InteropServices;
using ShowMeDll;
using Xunit;

public class HazmatTests
{
    /// <summary>
    /// The ID goes in as an unmanaged ANSI string, with weight 200, packing group 3, a blank hazard
    /// zone, and no bulk or limited quantity.
    /// </summary>
    static Hazmat Search(string id, string psn, string hazardClass)
    {
        return new Hazmat(Marshal.StringToHGlobalAnsi(id), psn, hazardClass, 200, 3, ' ', false, false);
    }

    [Fact]
    public void FindHazmat()
    {
        // The arguments are weight 500, packing group 1, hazard zone 'B' and bulk packaging.
        Hazmat full = new Hazmat(105, 500, 1, 'B', true, false);
        Assert.Equal(105, full.GetPID());
        Assert.Equal(500u, full.GetWeight());
        Assert.Equal(1, full.GetPackingGroup());
        Assert.Equal('B', full.GetHazardZone());
        Assert.True(full.IsBulkPackaging());

        // NA1993 "Diesel fuel" is both a class 3 liquid and, as its second name, a combustible one.
        Hazmat combustible = Search("NA1993", "Diesel fuel", "Comb liq");
        // The hazard class decides between two records that share an ID and PSN: "Comb liq" finds
        // PID 103 and "3" finds PID 102.
        Assert.Equal(103, combustible.GetPID());
        Assert.Equal("Diesel fuel", combustible.GetRomanPSN());
        Hazmat found = Search("NA1993", "Diesel fuel", "3");
        Assert.Equal(102, found.GetPID());
        Assert.Equal(200u, found.GetWeight());
        Assert.False(found.IsBulkPackaging());
    }

    [Fact]
    public void ReadHazmatFacts()
    {
        Hazmat gasoline = new Hazmat(101);
        Assert.Equal("3", gasoline.GetPrimaryClass());
        // PID 101 has two roman PSNs. Index 1 selects the second one, and index 2 throws, as the
        // last test shows.
        Assert.Equal(2, gasoline.GetNumRomanPSNs());
        gasoline.SetRomanIndex(1);
        Assert.Equal("Motor spirit", gasoline.GetRomanPSN());
        Assert.Equal("UN1203", gasoline.GetID());
        // The integer form keeps only the number, so "UN1203" gives 1203.
        Assert.Equal(1203, gasoline.GetIdAsInt());

        Hazmat acid = new Hazmat(105);
        Assert.Equal(1, acid.GetNumSubsidiary());
        Assert.Equal("6.1", acid.GetSubsidiary(0));
        Assert.True(acid.HasSubsidiary("6.1"));
    }

    [Fact]
    public void NoHazmatPlaceholderHasNoIdNumber()
    {
        // The parameterless Hazmat has PID 0 and an integer ID of 0.
        Hazmat none = new Hazmat();
        Assert.Equal(0, none.GetPID());
        Assert.Equal(0, none.GetIdAsInt());
    }

    [Theory]
    [InlineData(107u, true)]   // 4.3 subsidiary: water reactive
    [InlineData(105u, true)]   // 6.1 subsidiary, poison by inhalation
    [InlineData(106u, false)]  // 6.1 subsidiary, not poison by inhalation
    [InlineData(101u, false)]  // no subsidiary
    public void PlacardableSubsidiary(uint pid, bool placardable)
    {
        Assert.Equal(placardable, new Hazmat(pid).HasPlacardableSubsidiary());
    }

    [Fact]
    public void RefusesWhatTheRecordDoesNotAllow()
    {
        // An unknown PID is reported with different wording by the PID-only constructor and by the
        // full one.
        Assert.Equal("Cannot find hazmat with PID=999.", Assert.Throws<Exception>(() => new Hazmat(999)).Message);
        Assert.Equal("Could not find the hazmat PID=999.",
            Assert.Throws<Exception>(() => new Hazmat(999, 10, 2, ' ', false, false)).Message);
        // PID 101 refuses packing group 1 and zone 'A', and PID 107 refuses bulk and limited
        // quantity. The search message names the ID, SN and HC it tried.
        Assert.Equal("Invalid packing group for PID=101.",
            Assert.Throws<Exception>(() => new Hazmat(101, 10, 1, ' ', false, false)).Message);
        Assert.Equal("Invalid hazard zone for PID=101.",
            Assert.Throws<Exception>(() => new Hazmat(101, 10, 2, 'A', false, false)).Message);
        Assert.Equal("Cannot set bulk packaging for PID=107.",
            Assert.Throws<Exception>(() => new Hazmat(107, 10, 1, ' ', true, false)).Message);
        Assert.Equal("Cannot set limited quantity for PID=107.",
            Assert.Throws<Exception>(() => new Hazmat(107, 10, 1, ' ', false, true)).Message);
        Assert.Equal("Could not find the hazmat ID=UN1203, SN=Diesel fuel, HC=3.",
            Assert.Throws<Exception>(() => Search("UN1203", "Diesel fuel", "3")).Message);
        Assert.Throws<Exception>(() => new Hazmat(101).SetRomanIndex(2));
    }
}
