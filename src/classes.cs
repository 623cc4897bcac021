/*
 * Holds the data records for a violation message, a marking and a placard, and the native entry
 * points of hmleng.dll that read marking and placard objects. Marking and Placard can each be
 * built three ways: with empty defaults, from explicit values, or by reading a native object
 * through its pointer with the DllImport getters. CopyTo overwrites an existing instance field by
 * field, so a caller can reuse a preallocated object. The Equals overloads compare only a subset
 * of fields. The static AllMarkings and AllPlacards tables hold one template per image, and each
 * entry's imageIndex equals its position in the array.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ShowMeDll
{
#region Violation_ShowMe

/// <summary>
/// Equality and hashing use Regulation, Description and ID only, so two violations that differ only
/// in Enabled match each other in a hashed collection.
/// </summary>
public class Violation_ShowMe
{
	// these variables simply take de common parts of a violation message
    // to treat them in a unified way
	public string   Regulation;
	public string   Description;
	public string   ID;
	public bool     Enabled;

	/// <summary>
	/// Starts the strings as empty, not null, so that GetHashCode can call GetHashCode on each of
	/// them.
	/// </summary>
	public Violation_ShowMe()
	{
		Regulation  = "";
		Description = "";
		ID          = "";
		Enabled     = false;
	}

	public Violation_ShowMe(string inReg, string inDesc, string inID, bool inEnabled)
	{
		Regulation  = inReg;
		Description = inDesc;
		ID          = inID;
		Enabled     = inEnabled;
	}

	/// <summary>
	/// XOR of the three string hashes; it uses the same three fields as Equals, so equal violations
	/// always produce equal hashes.
	/// </summary>
	public override int GetHashCode()
	{
		return Regulation.GetHashCode() ^ Description.GetHashCode() ^ ID.GetHashCode();
	}

	public override bool Equals(object inViolation)
	{
		if(inViolation == null)
			return false;

		// The comparison is ordinal string equality on all three fields, and the check is
		// case-sensitive.
		if(Description == ((Violation_ShowMe)inViolation).Description &&
		   ID          == ((Violation_ShowMe)inViolation).ID &&
		   Regulation  == ((Violation_ShowMe)inViolation).Regulation)
			return true;

		return false;
	}
}

#endregion

#region Marking

public class Marking
{
    /// <summary>
    /// Filled from GetPID_Marking when read from native memory; some AllMarkings templates set it
    /// to -1.
    /// </summary>
    public int  PID;
    public int  ID;
    public int  Sides;
    public int  imageIndex;
    public string PSN;
    public Type type;
    /// <summary>
    /// The default and explicit constructors set this flag, but the pointer constructor never
    /// assigns it, so a marking read from native memory starts with false.
    /// </summary>
    public bool sideCompliant;

	#region ENGINE DLL FUNCTIONS

	/// <summary>
	/// Every import below resolves against this library name at the first call, not when the class
	/// loads.
	/// </summary>
	private const string ENGINE_DLL = "hmleng.dll";

	[DllImport(ENGINE_DLL)]
	unsafe public static extern uint GetIDNo_Marking (void* pMarking);

	[DllImport(ENGINE_DLL)]
	unsafe public static extern IntPtr GetPSN_Marking (void* pMarking);

	[DllImport(ENGINE_DLL)]
	unsafe public static extern uint GetPID_Marking (void* pMarking);

	[DllImport(ENGINE_DLL)]
	unsafe public static extern int GetType_Marking (void* pMarking);

	#endregion

	// constructors 
	public Marking()
	{
		PID    = 0;
		ID     = 0;
		PSN    = "";
	    Sides  = 0;
        imageIndex = 0;
        type  = Type.MT_NONE;
        sideCompliant = true;
	}

	/// <summary>
	/// Reads PID, ID, type and PSN from the native marking; Sides and imageIndex stay 0 and
	/// sideCompliant stays false.
	/// </summary>
	unsafe public Marking(void* pInputMarking)
	{
        // The native functions return uint, and the unchecked cast to int turns values above
        // int.MaxValue into negatives, for example 4294967295 becomes -1.
        PID  = (int)GetPID_Marking(pInputMarking);
        ID   = (int)GetIDNo_Marking(pInputMarking);
        // The int is cast straight to the Type enum with no range check, so a value outside 0 to
        // 13 is kept as an unnamed enum value.
        type = (Type)GetType_Marking(pInputMarking);
        // PtrToStringAnsi copies the native ANSI string into a managed string; a zero pointer
        // yields null, so PSN can be null here.
        PSN  = Marshal.PtrToStringAnsi (GetPSN_Marking(pInputMarking));
	}

	public Marking(int PID, int ID, int Sides, int imageIndex, string PSN, Type type, bool inSideCompliant) {
        this.PID   = PID;
        this.ID    = ID;
        this.PSN   = PSN;
        this.type  = type;
        this.Sides = Sides;
        this.imageIndex = imageIndex;
        sideCompliant = inSideCompliant;
	}

    /// <summary>
    /// Matches on type alone. In AllMarkings, positions 4 and 5 (MT_BULK), 7 and 8
    /// (MT_ELEVATED_TEMPERATURE), 11 and 12 (MT_NON_ODORIZED_LPG), and 13 to 15 (MT_SOUR_CRUDE_OIL)
    /// all compare equal, so a search by Equals returns the first entry of each group.
    /// </summary>
    public bool Equals (Marking marking) {
        if (type == marking.type)
            return true;
        return false;
    }
    
    /// <summary>
    /// Copies every field, including imageIndex and sideCompliant, into the target, which must not
    /// be null.
    /// </summary>
    public void CopyTo(Marking marking) {
        marking.ID = ID;
        marking.PID = PID;
        marking.PSN = PSN;
        marking.Sides = Sides;
        marking.type = type;
        marking.imageIndex = imageIndex;
        marking.sideCompliant = sideCompliant;
    }


	// static members with the default constructors of each marking
	static public Marking[] AllMarkings = new Marking[]{
        new Marking (0, 0, 0, 0, "", Type.MT_MARINE_POLLUTANT, true),
        new Marking (0, 0, 0, 1, "", Type.MT_FUEL_OIL, true),
        new Marking (0, 0, 0, 2, "", Type.MT_GASOLINE, true),
        new Marking (0, 0, 0, 3, "", Type.MT_IN_HAZ, true),
        new Marking (0, -1, 0, 4, "", Type.MT_BULK, true),
        new Marking (0, -1, 0, 5, "", Type.MT_BULK, true),
        new Marking (-1, -1, 0, 6, "", Type.MT_BULK_GAS, true),
        new Marking (0, 0, 0, 7, "", Type.MT_ELEVATED_TEMPERATURE, true),
        new Marking (0, -1, 0, 8, "", Type.MT_ELEVATED_TEMPERATURE, true),
        new Marking (0, 0, 0, 9, "", Type.MT_MOLTEN_SULFUR, true),
        new Marking (0, 0, 0, 10, "", Type.MT_MOLTEN_ALUMINUM, true),
        new Marking (0, 0, 0, 11, "", Type.MT_NON_ODORIZED_LPG, true),
        new Marking (0, 0, 0, 12, "", Type.MT_NON_ODORIZED_LPG, true),
        new Marking (0, 0, 0, 13, "", Type.MT_SOUR_CRUDE_OIL, true),
        new Marking (0, 0, 0, 14, "", Type.MT_SOUR_CRUDE_OIL, true),
        new Marking (0, 0, 0, 15, "", Type.MT_SOUR_CRUDE_OIL, true)
    };

    /// <summary>
    /// The numeric values are what GetType_Marking returns, since the pointer constructor casts
    /// that int directly.
    /// </summary>
    public enum Type
    {
        MT_NONE                 = 0,
        MT_8820                 = 1,
        MT_2205_PIH             = 2,
        MT_BULK                 = 3,
        MT_FUEL_OIL             = 4,
        MT_GASOLINE             = 5,
        MT_IN_HAZ               = 6,
        MT_BULK_GAS             = 7,
        MT_MARINE_POLLUTANT     = 8,
        MT_MOLTEN_SULFUR        = 9,
        MT_MOLTEN_ALUMINUM      = 10,
        MT_ELEVATED_TEMPERATURE = 11,
        MT_NON_ODORIZED_LPG     = 12,
        MT_SOUR_CRUDE_OIL       = 13
    }
}
#endregion

#region Placard
/// <summary>
/// Identified by Class, Division and CompatGroup, with flags for primary use and flammable
/// substitution, and carries the image and side count used for display.
/// </summary>
public class Placard
{
	public bool      Primary;
	public bool      CanSubstituteFlammable;
	public uint      Class;
	public uint      Division;
	/// <summary>
	/// '\0' marks a placard without a compatibility group; in AllPlacards only the class 0, 1, 3, 6
	/// and 2.2 entries carry a letter.
	/// </summary>
	public char      CompatGroup;
	public int       ID;
    /// <summary>
    /// Indexes the placard's image; in AllPlacards it runs from 0 to 74 and equals the array
    /// position.
    /// </summary>
    public int imageIndex;
    public int Sides;

	#region ENGINE DLL FUNCTIONS

	private const string ENGINE_DLL = "hmleng.dll";
	[DllImport(ENGINE_DLL)]
	public static extern uint GetSizeOf_Placard();

	[DllImport(ENGINE_DLL)]
	unsafe public static extern void* Alloc_Placard();

	[DllImport(ENGINE_DLL)]
	unsafe public static extern void* Init_Placard(void* pPlacard);

	[DllImport(ENGINE_DLL)]
	unsafe public static extern void* Copy_Placard (void* pPlacardDest, void* pPlacardSrc);

	[DllImport(ENGINE_DLL)]
	unsafe public static extern uint GetClass_Placard (void* pPlacard);

	[DllImport(ENGINE_DLL)]
	unsafe public static extern uint GetDivision_Placard (void* pPlacard);

	[DllImport(ENGINE_DLL)]
	unsafe public static extern char GetCompatGroup_Placard (void* pPlacard);

	/// <summary>
	/// The pointer constructor uses this raw variant rather than GetCompatGroup_Placard to fill
	/// CompatGroup.
	/// </summary>
	[DllImport(ENGINE_DLL)]
	unsafe public static extern char GetRawCompatGroup_Placard (void* pPlacard);

	[DllImport(ENGINE_DLL)]
	unsafe public static extern uint GetIDNo_Placard (void* pPlacard);

	[DllImport(ENGINE_DLL)]
	unsafe public static extern bool IsPrimary_Placard (void* pPlacard);

	#endregion

	// constructors 
	public Placard()
	{
		Primary                = false;
		CanSubstituteFlammable = false;
		Class                  = 0;
		Division               = 0;
		CompatGroup            = '\0';
		ID                     = 0;
        imageIndex             = 0;
	    Sides                  = 0;
	}

	/// <summary>
	/// Only ID, Class, Division and CompatGroup come from native memory. Primary and
	/// CanSubstituteFlammable stay false and imageIndex stays 0, so a placard built this way does
	/// not carry the image of any AllPlacards entry.
	/// </summary>
	unsafe public Placard(void* pInputPlacard)
	{
		ID          = (int) GetIDNo_Placard(pInputPlacard);
		Class       = GetClass_Placard(pInputPlacard);
		Division    = GetDivision_Placard(pInputPlacard);
		CompatGroup = GetRawCompatGroup_Placard(pInputPlacard);
        // Fixed at 4 for every placard read from native memory, while every AllPlacards template
        // uses 0.
        Sides       = 4;
	}


	public Placard(bool Pri, bool CanSubFlam, uint Class, uint Div, char Compat, int ID, int img, int Sides)
	{
		Primary                = Pri;
		CanSubstituteFlammable = CanSubFlam;
		this.Class             = Class;
		Division               = Div;
		CompatGroup            = Compat;
		this.ID                = ID;
	    imageIndex             = img;
	    this.Sides             = Sides;
	}

	/// <summary>
	/// Overwrites all eight fields of the target, so the target ends up equal to this placard under
	/// Equals and also shares its ID, image and side count.
	/// </summary>
	public void CopyTo(Placard placard) 
	{ 
		placard.Primary                = Primary;
		placard.CanSubstituteFlammable = CanSubstituteFlammable;
		placard.Class                  = Class;
		placard.Division               = Division;
		placard.CompatGroup            = CompatGroup;
		placard.ID                     = ID;
	    placard.imageIndex             = imageIndex;
        placard.Sides                  = Sides;
	} 
	/// <summary>
	/// ID, imageIndex and Sides are ignored. For example, AllPlacards positions 34 (2.1, ID 0) and
	/// 53 (2.1, ID -1) compare equal, and so do positions 55 and 56, so a search by Equals stops at
	/// the earlier entry.
	/// </summary>
	public bool Equals (Placard placard) 
	{ 
        if (Primary == placard.Primary && CanSubstituteFlammable == placard.CanSubstituteFlammable &&
            Class == placard.Class && Division == placard.Division && CompatGroup == placard.CompatGroup )
            return true;
		return false; 
	}   

	// static members with the default constructors of each placard
	static public Placard[] AllPlacards = new Placard[]{
		new Placard(false, false,   1, 1,    'A', 0,  0, 0),
		new Placard(false, false,   1, 1,    'B', 0,  1, 0),
		new Placard(false, false,   1, 1,    'C', 0,  2, 0),
		new Placard(false, false,   1, 1,    'D', 0,  3, 0),
		new Placard(false, false,   1, 1,    'E', 0,  4, 0),
		new Placard(false, false,   1, 1,    'F', 0,  5, 0),
		new Placard(false, false,   1, 1,    'G', 0,  6, 0),
		new Placard(false, false,   1, 1,    'J', 0,  7, 0),
		new Placard(false, false,   1, 1,    'L', 0,  8, 0),
		new Placard(false, false,   1, 2,    'B', 0,  9, 0),
		new Placard(false, false,   1, 2,    'C', 0, 10, 0),
		new Placard(false, false,   1, 2,    'D', 0, 11, 0),
		new Placard(false, false,   1, 2,    'E', 0, 12, 0),
		new Placard(false, false,   1, 2,    'F', 0, 13, 0),
		new Placard(false, false,   1, 2,    'G', 0, 14, 0),
		new Placard(false, false,   1, 2,    'H', 0, 15, 0),
		new Placard(false, false,   1, 2,    'J', 0, 16, 0),
		new Placard(false, false,   1, 2,    'K', 0, 17, 0),
		new Placard(false, false,   1, 2,    'L', 0, 18, 0),
		new Placard(false, false,   1, 3,    'C', 0, 19, 0),
		new Placard(false, false,   1, 3,    'G', 0, 20, 0),
		new Placard(false, false,   1, 3,    'H', 0, 21, 0),
		new Placard(false, false,   1, 3,    'J', 0, 22, 0),
		new Placard(false, false,   1, 3,    'K', 0, 23, 0),
		new Placard(false, false,   1, 3,    'L', 0, 24, 0),
		new Placard(false, false,   1, 4,    'B', 0, 25, 0),
		new Placard(false, false,   1, 4,    'C', 0, 26, 0),
		new Placard(false, false,   1, 4,    'D', 0, 27, 0),
		new Placard(false, false,   1, 4,    'E', 0, 28, 0),
		new Placard(false, false,   1, 4,    'F', 0, 29, 0),
		new Placard(false, false,   1, 4,    'G', 0, 30, 0),
		new Placard(false, false,   1, 4,    'S', 0, 31, 0),
		new Placard(false, false,   1, 5,    'D', 0, 32, 0),
		new Placard(false, false,   1, 6,    'N', 0, 33, 0),
		new Placard(false, false,   2, 1,   '\0', 0, 34, 0),
		new Placard(false, false,   2, 2,   '\0', 0, 35, 0),
		new Placard(false, false,   2, 3,   '\0', 0, 36, 0),
		new Placard(false, false,   3, 0,    'C', 0, 37, 0),
		new Placard(false, false,   3, 0,   '\0', 0, 38, 0),
		new Placard(false, false,   4, 1,   '\0', 0, 39, 0),
		new Placard(false, false,   4, 2,   '\0', 0, 40, 0),
		new Placard(false, false,   4, 3,   '\0', 0, 41, 0),
		new Placard(false, false,   5, 1,   '\0', 0, 42, 0),
		new Placard(false, false,   5, 2,   '\0', 0, 43, 0),
		new Placard(false, false,   6, 1,   '\0', 0, 44, 0),
		new Placard(false, false,   6, 1,    'A', 0, 45, 0),
		new Placard(false, false,   6, 1,    'T', 0, 46, 0),
		new Placard(false, false,   6, 2,   '\0', 0, 47, 0),
		new Placard(false, false,   7, 0,   '\0', 0, 48, 0),
		new Placard(false, false,   6, 1,   '\0', 0, 49, 0),
		new Placard(false, false,   5, 2,   '\0',-1, 50, 0),
		new Placard(false, false,   8, 0,   '\0', 0, 51, 0),
		new Placard(false, false,   9, 0,   '\0', 0, 52, 0),
		new Placard(false, false,   2, 1,   '\0',-1, 53, 0),
		new Placard(false, false,   2, 2,    'O',-1, 54, 0),
		new Placard(false, false,   2, 2,   '\0',-1, 55, 0),
		new Placard(false, false,   2, 2,   '\0',-1, 56, 0),
		new Placard(false, false,   2, 3,   '\0',-1, 57, 0),
		new Placard(false, false,   3, 0,   '\0',-1, 58, 0),
		new Placard(false, false,   3, 0,    'C',-1, 59, 0),
		new Placard(false, false,   4, 1,   '\0',-1, 60, 0),
		new Placard(false, false,   4, 2,   '\0',-1, 61, 0),
		new Placard(false, false,   4, 3,   '\0',-1, 62, 0),
		new Placard(false, false,   5, 1,   '\0',-1, 63, 0),
		new Placard(false, false,   5, 2,   '\0', 0, 64, 0),
		new Placard(false, false,   5, 2,   '\0',-1, 65, 0),
		new Placard(false, false,   6, 1,   '\0',-1, 66, 0),
		new Placard(false, false,   6, 1,    'A',-1, 67, 0),
		new Placard(false, false,   2, 3,   '\0',-1, 68, 0),
		new Placard(false, false,   0, 0,    'D', 0, 69, 0),
		new Placard(false, false,   2, 2,    'O', 0, 70, 0),
		new Placard(false, false,   3, 0,    'F', 0, 71, 0),
		new Placard(false, false,   3, 0,    'G', 0, 72, 0),
		new Placard(false, false,   8, 0,   '\0',-1, 73, 0),
		new Placard(false, false,   9, 0,   '\0',-1, 74, 0)  // <--------------- End Of List, Placard[75]
    };

}
#endregion
}
