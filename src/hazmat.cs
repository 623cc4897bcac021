using System;
using System.Runtime.InteropServices;

namespace ShowMeDll {
  public class Hazmat {

    /// <summary>
    /// Every import in this class loads from this one library name.
    /// </summary>
    private const string ENGINE_DLL = "hmleng.dll";

    private bool CreatedFromReference;
    /// <summary>
    /// This pointer is owned by the object unless CreatedFromReference is true. Every engine call
    /// receives it as its first argument.
    /// </summary>
    private unsafe void* pHazmat;

    //****************************************************
    //                   Engine Imports
    //****************************************************

    [DllImport(ENGINE_DLL, EntryPoint = "Alloc_Hazmat")]
    public static extern unsafe void* Alloc_Hazmat();

    [DllImport(ENGINE_DLL, EntryPoint = "Init_Hazmat")]
    public static extern unsafe int Init_Hazmat(void* pHazmat, uint nPID);

    [DllImport(ENGINE_DLL, EntryPoint = "Reset_Hazmat")]
    public static extern unsafe int Reset_Hazmat(void* pHazmat, uint nPID);

    [DllImport(ENGINE_DLL, EntryPoint = "Copy_Hazmat")]
    public static extern unsafe void Copy_Hazmat(void* pHazmatDst, void* pHazmatSrc);

    [DllImport(ENGINE_DLL, EntryPoint = "GetRomanPSN_Hazmat")]
    public static extern unsafe IntPtr GetRomanPSN_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "GetPSN_Hazmat")]
    public static extern unsafe IntPtr GetPSN_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "GetID_Hazmat")]
    public static extern unsafe IntPtr GetID_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsLimitedQuantity_Hazmat")]
    public static extern unsafe int IsLimitedQuantity_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsBulkPackaging_Hazmat")]
    public static extern unsafe int IsBulkPackaging_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsMarinePollutant_Hazmat")]
    public static extern unsafe int IsMarinePollutant_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "GetPIH_Hazmat")]
    public static extern unsafe int GetPIH_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "GetPackingGroup_Hazmat")]
    public static extern unsafe int GetPackingGroup_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "GetPID_Hazmat")]
    public static extern unsafe int GetPID_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsCombustibleAllowed_Hazmat")]
    public static extern unsafe int IsCombustibleAllowed_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "GetPrimaryClass_Hazmat")]
    public static extern unsafe IntPtr GetPrimaryClass_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsFuelOil_Hazmat")]
    public static extern unsafe int IsFuelOil_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsGasoline_Hazmat")]
    public static extern unsafe int IsGasoline_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsDieselFuel_Hazmat")]
    public static extern unsafe int IsDieselFuel_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsKerosene_Hazmat")]
    public static extern unsafe int IsKerosene_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsTable2_Hazmat")]
    public static extern unsafe int IsTable2_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "HasSubsidiary_Hazmat")]
    public static extern unsafe bool HasSubsidiary_Hazmat(void* pHazmat, string hazClass);

    [DllImport(ENGINE_DLL, EntryPoint = "SearchCT_HazData")]
    public static extern uint SearchCT_HazData(IntPtr pszQuery, uint nField, uint nPrevPID);

    [DllImport(ENGINE_DLL, EntryPoint = "SetHazardZone_Hazmat")]
    public static extern unsafe void SetHazardZone_Hazmat(void* pHazmat, char cHazardZone);

    [DllImport(ENGINE_DLL, EntryPoint = "IsHazardZoneAllowed_Hazmat")]
    public static extern unsafe int IsHazardZoneAllowed_Hazmat(void* pHazmat, char cHazardZone);

    [DllImport(ENGINE_DLL, EntryPoint = "SetWeight_Hazmat")]
    public static extern unsafe void SetWeight_Hazmat(void* pHazmat, uint Weight);

    [DllImport(ENGINE_DLL, EntryPoint = "GetWeight_Hazmat")]
    public static extern unsafe uint GetWeight_Hazmat(void* pHazmat, int WeightUnit);

    [DllImport(ENGINE_DLL, EntryPoint = "SetPackingGroup_Hazmat")]
    public static extern unsafe int SetPackingGroup_Hazmat(void* pHazmat, int nPackingGroup);

    [DllImport(ENGINE_DLL, EntryPoint = "HasPackingGroup_Hazmat")]
    public static extern unsafe int HasPackingGroup_Hazmat(void* pHazmat, int nPackingGroup);

    [DllImport(ENGINE_DLL, EntryPoint = "SetWeightUnit_Hazmat")]
    public static extern unsafe void SetWeightUnit_Hazmat(void* pHazmat, int WeightUnit);

    [DllImport(ENGINE_DLL, EntryPoint = "SetBulkPackaging_Hazmat")]
    public static extern unsafe void SetBulkPackaging_Hazmat(void* pHazmat, int bBulk);

    [DllImport(ENGINE_DLL, EntryPoint = "IsBulkPackagingAllowed_Hazmat")]
    public static extern unsafe int IsBulkPackagingAllowed_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "SetLimitedQuantity_Hazmat")]
    public static extern unsafe void SetLimitedQuantity_Hazmat(void* pHazmat, int bLtdQty);

    [DllImport(ENGINE_DLL, EntryPoint = "IsLimitedQuantityAllowed_Hazmat")]
    public static extern unsafe int IsLimitedQuantityAllowed_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "SetRomanIndex_Hazmat")]
    public static extern unsafe int SetRomanIndex_Hazmat(void* pHazmat, uint nIndex);

    [DllImport(ENGINE_DLL, EntryPoint = "GetNumRomanPSNs_Hazmat")]
    public static extern unsafe uint GetNumRomanPSNs_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "ExemptFromPlacarding_Hazmat")]
    public static extern unsafe bool ExemptFromPlacarding_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "HasExemption_Hazmat")]
    public static extern unsafe bool HasExemption_Hazmat(void* pHazmat, int ExemptionNum);

    [DllImport(ENGINE_DLL, EntryPoint = "GetNumHazDivs_Hazmat")]
    public static extern unsafe int GetNumHazDivs_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "GetHazDivString_Hazmat")]
    public static extern unsafe IntPtr GetHazDivString_Hazmat(void* pHazmat, uint nIdx);

    [DllImport(ENGINE_DLL, EntryPoint = "GetHazardZone_Hazmat")]
    public static extern unsafe char GetHazardZone_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsElevatedTemperature_Hazmat")]
    public static extern unsafe int IsElevatedTemperature_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "ReclassedToCombustible_Hazmat")]
    public static extern unsafe bool ReclassedToCombustible_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "ActiveInRuleset_Hazmat")]
    public static extern unsafe bool ActiveInRuleset_Hazmat(void* pHazmat, int Ruleset);

    [DllImport(ENGINE_DLL, EntryPoint = "GetNonOdorizedLPG_Hazmat")]
    public static extern unsafe bool GetNonOdorizedLPG_Hazmat(void* pHazmat);

    [DllImport(ENGINE_DLL, EntryPoint = "IsSourCrudeOil_Hazmat")]
    public static extern unsafe bool IsSourCrudeOil_Hazmat(void* pHazmat);

    //****************************************************
    //                    Constructors
    //****************************************************

    // Create the hazmat version with no parameters. The "default" hazardous material,
    // which has PID=0, will be created. See IMDGM for details about this "no hazmat"
    // placeholder.
    public unsafe Hazmat() {
      CreatedFromReference = false;
      pHazmat = Alloc_Hazmat();
      // PID 0 is the default placeholder. The result of Init is not checked here, unlike the PID
      // constructor.
      Init_Hazmat(pHazmat, 0);
    }

    // Create the hazmat version using the unique ID codes. If you happen to be using
    // the IMDGM CT3 data file, just put the ID codes in the database, and use this
    // constructor to create the hazardous materials.
    public unsafe Hazmat(UInt32 PID) {
      CreatedFromReference = false;
      pHazmat = Alloc_Hazmat();
      // Init returns 0 when the PID is unknown. The native block is already allocated at that
      // point when the exception is thrown.
      if( ( Init_Hazmat(pHazmat, PID) ) == 0 ) {
        throw new Exception("Cannot find hazmat with PID=" + PID + ".");
      }
    }

    // This is a work-around for references to IMDGM_Hazmat. This doesn't do much
    // except to cast a pointer to it's correct type, and does this faster than
    // a form of value assignment using structures, with references getting passed.
    // The "Hazmat reference" constructor is commonly used by Container to point to
    // one of the Container.Hazmat<N> fields.
    public unsafe Hazmat(void* pInputHazmat) {
      // No allocation happens here, and this object does not own the pointer. The caller must keep
      // the referenced hazmat alive for as long as this wrapper is used, and the finalizer skips
      // it.
      CreatedFromReference = true;
      pHazmat = pInputHazmat;
    }

    // Create the Hazmat object with the much more comprehensive constructor. The
    // ID codes and serial number are internal to the engine. Hence, you only need to
    // create the Hazmat object with the serial number, after setting the ID, to
    // obtain the hazmat. The other parameters (PackingGroup, HazardZone, etc.) should
    // be fairly self-explanatory.
    public unsafe Hazmat(UInt32 PID, Int32 Weight, Int32 PackingGroup,
      char HazardZone, Boolean BulkPackaging, Boolean LimitedQuantity) {
      CreatedFromReference = false;
      pHazmat = Alloc_Hazmat();
      Setup(PID, Weight, PackingGroup, HazardZone, BulkPackaging, LimitedQuantity);
    }

    // The setup is really just a helper method for the constructor above. I couldn't
    // directly call this constructor from the class as you normally would in C++...
    // Unless, I used InvokeMember, which is more trouble than it's worth, because there
    // is a cleaner way to setup a Hazmat component than using the constructor.
    private unsafe void Setup(UInt32 PID, Int32 Weight, Int32 PackingGroup,
      char HazardZone, Boolean BulkPackaging, Boolean LimitedQuantity) {

      // Find the PID associated with the hazmat. All hazardous materials have a unique
      // PID associated with it, so you can have the hazmat "point" to the material.
      if (Init_Hazmat(pHazmat, PID) != 1) {
        throw new Exception("Could not find the hazmat PID=" + PID + ".");
      }

      // To set the weight, it's necessary to set the weight unit code first, which
      // is actually assigned to the parent container in regular STOPS usage...
      SetWeightUnit_Hazmat(pHazmat, 0);
      // A negative Weight wraps to a large unsigned value in this cast.
      SetWeight_Hazmat(pHazmat, (uint)Weight);

      // Setup packing groups. This may not be necessary, but it is for certain materials
      // that have distinct outer and inner packaging. The code for a particular inner
      // or outer packaging do not necessarily match with the packing group for that material.
      if (HasPackingGroup_Hazmat(pHazmat, PackingGroup) == 0) {
        throw new Exception("Invalid packing group for PID=" + PID + ".");
      }
      SetPackingGroup_Hazmat(pHazmat, PackingGroup);

      // The hazard zone is checked only after the packing group is set, so the engine judges the
      // zone against the new packing group.
      if (IsHazardZoneAllowed_Hazmat(pHazmat, HazardZone) == 0) {
        throw new Exception("Invalid hazard zone for PID=" + PID + ".");
      }
      SetHazardZone_Hazmat(pHazmat, HazardZone);

      // Setup whether or not we have a bulk container.
      if (BulkPackaging) {
        if (IsBulkPackagingAllowed_Hazmat(pHazmat) == 0) {
          throw new Exception("Cannot set bulk packaging for PID=" + PID + ".");
        }
      }
      // The bulk flag is always written, so passing false clears any bulk setting left from an
      // earlier state. Only true requires the engine to allow it.
      SetBulkPackaging_Hazmat(pHazmat, BulkPackaging ? 1 : 0);

      // Setup whether we have a limited quantity hazmat or not.
      if (LimitedQuantity) {
        if (IsLimitedQuantityAllowed_Hazmat(pHazmat) == 0) {
          throw new Exception("Cannot set limited quantity for PID=" + PID + ".");
        }
      }
      // Like bulk packaging, the limited-quantity flag is always written, and only true is checked
      // against what the engine allows.
      SetLimitedQuantity_Hazmat(pHazmat, LimitedQuantity ? 1 : 0);
    }

    // This is probably the most useful Hazmat constructor in this interface. You want to
    // transport a hazardous material of a known identification code (ID_CODE), serial number (SN),
    // Hazard class (HC), and select the packing group (PackingGroup), the weight of the container
    // (Weight), it's hazard zone (HazardZone), whether it's bulk (BulkPackaging) or a limited
    // quantity (LimitedQuantity). And that's what you get.
    // Requires: Weight uses whatever weight units are currently set in settings.
    // Modifies: Subsequently set variables and parameters.
    // Effects : Returns a Hazmat object of type IMDGM_Hazmat, or throws an exception,
    //           if it fails to find the Hazmat.
    public unsafe Hazmat(IntPtr ID, String SN, String HazardClass, Int32 Weight, Int32 PackingGroup,
      char HazardZone, Boolean BulkPackaging, Boolean LimitedQuantity) {
      uint Result = 0;
      pHazmat = Alloc_Hazmat();
      // The search starts with a previous PID of 0 and feeds each hit back in as the next starting
      // point, so every call resumes after the last match. The loop ends when the engine returns
      // 0, meaning there are no more candidates for this ID in field 2.
      while( ( Result = SearchCT_HazData(ID, 2, Result) ) > 0 ) {
        // Each candidate gets its own temporary Hazmat built by PID. That constructor throws if
        // the engine cannot initialize the PID, which stops the whole search.
        Hazmat H = new Hazmat(Result);
        // If we found the correct hazmat type, then we continue further.
        if (HazardClass.Equals(H.GetPrimaryClass()) == true) {
          // The PSN count is read again on every pass. The index that matches is selected on
          // this object too, once Setup has initialized it.
          for (int i = 0; i < H.GetNumRomanPSNs(); ++i) {     
            H.SetRomanIndex(i);
            // Then find the hazmat SN based on the RomanIndex.
            if (SN.Equals(H.GetRomanPSN()) == true) {
              // Then finally Setup the Hazmat.
              Setup(Result, Weight, PackingGroup, HazardZone, BulkPackaging, LimitedQuantity);
              SetRomanIndex(i);
              // The return stops the search, so the exception below is thrown only when no
              // candidate matched all three values.
              return;
            }
          }
        }
      }
      // If we didn't get the correct SN, HC, and ID for this hazmat, then we didn't find it.
      throw new Exception("Could not find the hazmat ID=" +
        Marshal.PtrToStringAnsi(ID) + ", SN=" + SN + ", HC=" + HazardClass + ".");
    }

    //****************************************************
    //                     Destructor
    //****************************************************

    unsafe ~Hazmat() {
      // If we created a direct reference from Container.Hazmat<N>, then we shouldn't be
      // doing anything here, because we only worry about hazmats we created.
      if (CreatedFromReference == false) {
        // Only natively allocated hazmats owned by this object are reset to the default PID 0. A
        // referenced pointer belongs to its container and is left untouched.
        Reset_Hazmat(pHazmat, 0);
      }
    }

    //****************************************************
    //                    Data Members
    //****************************************************

    //********** These Methods are Included in STOPS **********//

    // Gets the weight of the IMDG_Hazmat with the currently set weight units.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Return an integer representing the weight of the Hazmat.
    public unsafe uint GetWeight() {
      return GetWeight_Hazmat(pHazmat, 0);
    }

    // Determines whether or not the hazardous material has a subsidiary whose placarding
    // is applicable to any transport method at the time set in the Settings.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazmat has a placardable subsidiary, false otherwise.
    public Boolean HasPlacardableSubsidiary() {
      int i = 0;
      string s = "";
      // Returning early avoids the loop when there are no subsidiaries. A count of -1 would also
      // skip the loop, because the condition fails at once.
      if (GetNumSubsidiary() == 0) {
        return false;
      }
      // The first placardable subsidiary found returns true, so the order of the subsidiaries does
      // not affect the result.
      for (i = 0; i < GetNumSubsidiary(); ++i) {
        s = GetSubsidiary(i);
        // The code 4.3 denotes materials which are water reactive.
        // For safety sake, all hazmats with these materials should be placarded.
        if (s == "4.3") {
          return true;
        }
        // The code 6.1 denotes materials poisonous by inhalation. We only need to
        // placard those with packing group 1, highly toxic.
        // Hence, if the hazmat is PIH and has a class 6.1 subsidiary, we know we need
        // a placard.
        if (s == "6.1")
          if (GetPIH() == true) {
            return true;
          }
      }
      return false;
    }

    // Function to get number of subsidiary hazards, excluding the primary one (and possibly
    // exluding class 1 hazmat, depending upon the state of flag set in Settings).
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns an integer representing the number of subsidiary
    //           hazards (excluding "secondary" ones for Class 1 hazmat).
    public unsafe int GetNumSubsidiary() {
      // The engine's division count includes the primary class, so one is subtracted to count
      // subsidiaries only. For example, 3 divisions give 2 subsidiaries. If the engine reports 0
      // divisions, this returns -1.
      return GetNumHazDivs_Hazmat(pHazmat) - 1;
    }

    // Function to get x-th (x=0 gets the first subsidiary hazard, and so on ...)
    // subsidiary hazard from the Hazmat.
    // Requires: x must (be an integer and) be between zero and one less than the number
    //           of subsidiary hazards for this Hazmat.
    // Modifies: Nothing.
    // Effects : Returns a string representing the x-th subsidiary hazard class.
    public unsafe string GetSubsidiary(int x) {
      // The index is shifted by one to skip the primary class, which sits at engine index 0. For
      // example, x = 0 reads engine index 1, and x = 1 reads engine index 2. Negative x wraps to a
      // large uint in the cast.
      return Marshal.PtrToStringAnsi(GetHazDivString_Hazmat(pHazmat, (uint)(x + 1)));
    }

    // This function is included for a specific issue regarding "Sour Crude Oil" which
    // is not yet documented in the CFRs. There are two types of crude oil: ordinary
    // (regular) crude oil and sour crude oil. Ordinary crude oil is just like fuel oil,
    // as in it has an IMO hazard class of 3, Packing Group II, and is not P.I.H. . Though
    // sour crude oil is related to regular crude oil, the IMDGM_Hazmat in this interface
    // requires that sour crude oil be declared separately.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazardous material is a sour crude oil.
    public unsafe Boolean IsSourCrudeOil() {
      return IsSourCrudeOil_Hazmat(pHazmat);
    }

    // This function is included for a specific issue regarding Non-Odoraized LPG
    // which is not yet decumented in the CFRs. (See also: IsSourCrudeOil().
    // Though this may not be enforced really anyway, so take this with a bit of salt.)
    // There are two types of LPG (liquefied petroleum gas): odorized and non-odorized.
    // They have the same aspects (Class 2.1, DOT 113C120W), but non-odorized LPG cannot be
    // transported in some tums.
    public unsafe Boolean IsNonOdorizedLPG() {
      return GetNonOdorizedLPG_Hazmat(pHazmat);
    }

    // This function will be used INTERNALLY to determine if this particular hazmat is
    // shipped in bulk.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazmat is bulk packaged, returns false otherwise.
    public unsafe Boolean IsBulkPackaging() {
      // The engine returns flags as ints, and only exactly 1 maps to true. Any other nonzero value
      // reads as false here and in the other Is methods.
      if (IsBulkPackaging_Hazmat(pHazmat) != 1)
        return false;
      return true;
    }

    // This function will be used INTERNALLY to determine if this particular hazmat is
    // transported as an elevated temperature liquid. At this point, this function is used
    // for the purpose of determining the packing authorization, which we wish to identify
    // in order to determine fill percentage.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazmat is an elevated temperature liquid, returns false
    //           otherwise.
    public unsafe Boolean IsElevatedTemperature() {
      if (IsElevatedTemperature_Hazmat(pHazmat) != 1)
        return false;
      return true;
    }

    // Function to find out whether the Hazmat is considered a Marine Pollutant or not.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the material is a marine pollutant, false otherwise
    //           (the material is not a marine pollutant).
    public unsafe Boolean IsMarinePollutant() {
      if (IsMarinePollutant_Hazmat(pHazmat) != 1)
        return false;
      return true;
    }

    // Function to find out if hazmat is considered Poisonous by Inhalation.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if hazmat is P.I.H., false if not.
    public unsafe Boolean GetPIH() {
      if (GetPIH_Hazmat(pHazmat) != 1)
        return false;
      return true;
    }

    // This function determines whether this hazmat class has a subsidiary hazard class 'hazClass'.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if there is a subsidiary with hazard class hazClass, false otherwise.
    public unsafe Boolean HasSubsidiary(String hazClass) {
      return HasSubsidiary_Hazmat(pHazmat, hazClass);
    }

    // Function to get the Packing Group (in STOPS, this is always an integer).
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns an integer representing the packing group.
    public unsafe Int32 GetPackingGroup() {
      return GetPackingGroup_Hazmat(pHazmat);
    }

    // Function to get the HMIS Product ID.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns a 32-bit integer representing the PID.
    public unsafe Int32 GetPID() {
      return GetPID_Hazmat(pHazmat);
    }

    // Function to get the ID.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns a string representing the ID.
    public unsafe string GetID() {
      return Marshal.PtrToStringAnsi(GetID_Hazmat(pHazmat));
    }

    // For convenience with STOPS, and since the IMDGM ID is a 6 character ASCII string consisting
    // of both letters and digits, then using the above function with a database table field of
    // type integer will not work (in most systems). Hence, we export another function to return
    // the ID as an integer after extracting the relevant part.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns number given by the ID (characters 3-6), or 0 if the ID is not
    //           6 characters long.
    public unsafe int GetIdAsInt() {
      string idString;

      idString = Marshal.PtrToStringAnsi(GetID_Hazmat(pHazmat));
      // The length check guards Substring(2, 4), which needs at least 6 characters. Any other
      // length returns 0 instead of throwing.
      if (idString.Length != 6) return 0;

      //  We only want the last four digits not the "IM" natl ID.
      idString = idString.Substring(2, 4);

      // Convert.ToInt16 throws FormatException when those four characters are not digits. The
      // result fits in Int16 because at most four digits are parsed, so "0042" becomes 42.
      return Convert.ToInt16(idString);
    }

    // Function to get the hazard zone.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns a char representing hazard zone ('A','B','C','D')
    public unsafe char GetHazardZone() {
      return GetHazardZone_Hazmat(pHazmat);
    }

    // Function to get the primary hazard class.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns a string representing the primary hazard class.
    public unsafe string GetPrimaryClass() {
      return Marshal.PtrToStringAnsi(GetPrimaryClass_Hazmat(pHazmat));
    }

    // Function to get the selected Proper Shipping Name.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns a string representing the selected proper shipping name.
    public unsafe string GetRomanPSN() {
      return Marshal.PtrToStringAnsi(GetRomanPSN_Hazmat(pHazmat));
    }

    // Function to get a pointer to the hazmat.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns a void* pointer to the hazmat.
    public unsafe void* GetPtr() {
      // The returned pointer stays owned by this object. When this object was not created from a
      // reference, its finalizer resets the hazmat, so callers must not rely on the pointer after
      // this object is collected.
      return pHazmat;
    }

    // Function to determine if Fuel Oil.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazardous material is on Table 3 for various fuel oils.
    public unsafe Boolean IsFuelOil() {
      if (IsFuelOil_Hazmat(pHazmat) != 1)
        return false;
      return true;
    }

    // Function to determine if Gasoline.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazardous material is on Table 3 for various Gasolines.
    public unsafe Boolean IsGasoline() {
      if (IsGasoline_Hazmat(pHazmat) != 1)
        return false;
      return true;
    }

    // Function to determine if Diesel Fuel.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazardous material is Diesel Fuel.
    public unsafe Boolean IsDieselFuel() {
      if (IsDieselFuel_Hazmat(pHazmat) != 1)
        return false;
      return true;
    }

    // Function to determine if Kerosene.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazardous material is Kerosene.
    public unsafe Boolean IsKerosene() {
      if (IsKerosene_Hazmat(pHazmat) != 1)
        return false;
      return true;
    }

    // Function to set the currently selected Roman numeral (proper shipping name).
    // Note that if an invalid index is passed, this function throws an exception. Otherwise
    // it sets the proper shipping name to the one represented by the index.
    // Requires: nIndex is within 0 <= roman_numeral < given by GetNumRomanPSNs().
    // Modifies: Nothing.
    // Effects : Throws an exception if the given index is invalid.
    public unsafe void SetRomanIndex(Int32 RomanIndex) {
      // The engine returns 0 for an index it rejects. A negative RomanIndex wraps to a large uint,
      // so it is rejected too.
      if (SetRomanIndex_Hazmat(pHazmat, (uint)RomanIndex) == 0) {
        throw new Exception("Could not set the roman index.");
      }
    }

    // Function to get the total number of Roman Numerals (IMO PSNs).
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns an integer representing the number of PSNs. If an error occurs internally,
    //           this function returns 0.
    public unsafe Int32 GetNumRomanPSNs() {
      // The uint count is cast to int. Zero means there are no PSNs, and the search loop then
      // tries no indices.
      return (int)GetNumRomanPSNs_Hazmat(pHazmat);
    }

    // Function to determine whether the hazaldous material is exempt from placarding.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazmat is exempt from placarding, false otherwise.
    public unsafe Boolean IsExemptFromPlacarding() {
      return ExemptFromPlacarding_Hazmat(pHazmat);
    }

    // This function determines which hazmats have any one of several exemptions from regulations.
    // Requires: nExemption is one of 1, 2, 3.
    // Modifies: Nothing.
    // Effects : Returns true if the hazmat has the nExemption-th exemption, false if none of
    //           the exemptions apply.
    public unsafe Boolean HasExemption(int num) {
      return ( HasExemption_Hazmat(pHazmat, num) );
    }

    // This function determines whether a flammable liquid has been reclassed as combustible.
    // See 49CFR:173.150(f)
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the flamm. liquid has been reclassed as combustible, false otherwise.
    public unsafe Boolean ReclassedToCombustible() {
      return ReclassedToCombustible_Hazmat(pHazmat);
    }

    // This function determines if the current hazmat is active according to the current ruleset.
    // See IMDGM_Hazmat::IsActiveInRuleset() for detailed documentation.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazmat is active according to the current ruleset, false otherwise.
    public unsafe Boolean IsActiveInRuleset(int Ruleset) {
      return ( ActiveInRuleset_Hazmat(pHazmat, Ruleset) );
    }

    // Function to determine if Table 2.
    // Requires: Nothing.
    // Modifies: Nothing.
    // Effects : Returns true if the hazmat is Table 2 (49CFR), or Category Z (IMD).
    public unsafe Boolean IsTable2Hazmat() {
      if (IsTable2_Hazmat(pHazmat) != 1)
        return false;
      return true;
    }

  }
}
