// Stand-in for the maker's native chip helper library (CXapHelper, Module1 and its enum names),
// which can't be had. It knows only what the project's own files define: a chip version's chip
// type is the ChipTypes member with the same three-letter suffix as its ChipVersions member, and
// that suffix is also the chip's only name. No file of the project states whether a chip requires
// a start after reset, a PC check on start, a step with stop or regulator enables on reset, can
// have a loader, is an emulator or uses QHCI, nor its lock type, XAP_PCH, XAP_PCL or MMU gateway
// configurations, so those answer false, CHIP_LOCKTYPE_NONE and 0.
global using ChipVersionEnum = TELDEDOR.HostTools.Common.XapHelperClr.XapHelper.ChipVersions;
global using ChipTypeEnum = TELDEDOR.HostTools.Common.XapHelperClr.XapHelper.ChipTypes;
global using FlashPresent = TELDEDOR.HostTools.Common.XapHelperClr.XapHelper.FlashPresence;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CrtImplementationDetails;
using static TELDEDOR.HostTools.Common.XapHelperClr.XapHelper;

/// <summary>
/// The native helper object: 296 bytes, read by the wrapper at these offsets.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 296)]
internal struct CXapHelper
{
    [FieldOffset(0)] public ushort FF9A;
    [FieldOffset(2)] public ushort FE81;
    [FieldOffset(4)] public ushort AnaVersion;
    [FieldOffset(8)] public uint SocHwVer;
    // Set from a raw chip version; it overrides FE81 and the low 16 bits of SocHwVer.
    [FieldOffset(14)] public ushort ChipVersionOverride;
    [FieldOffset(284)] public byte AllowUnknownChipType;
}

internal static unsafe class Module1
{
    private const string DigitalChipVersionPrefix = "RAW_DIGITAL_CHIP_VERSION_";

    // Where two chips share a version (ROB and BDK), the chip type declared first wins.
    private static readonly Dictionary<int, ChipTypeEnum> ChipTypeByVersion = new Dictionary<int, ChipTypeEnum>();
    private static readonly Dictionary<int, int> NameCountByVersion = new Dictionary<int, int>();
    private static readonly HashSet<int> DigitalChipVersions = new HashSet<int>();
    private static readonly sbyte*[] ChipTypeNames = new sbyte*[(int)ChipTypeEnum.CHIP_TYPE_COUNT];

    static Module1()
    {
        try
        {
            foreach (string name in Enum.GetNames<ChipVersionEnum>())
            {
                int version = (int)Enum.Parse<ChipVersionEnum>(name);
                NameCountByVersion[version] = NameCountByVersion.GetValueOrDefault(version) + 1;
                if (name.StartsWith(DigitalChipVersionPrefix, StringComparison.Ordinal))
                {
                    DigitalChipVersions.Add(version);
                }
                if (Enum.TryParse("CHIP_TYPE_" + Suffix(name), out ChipTypeEnum type)
                    && !(ChipTypeByVersion.TryGetValue(version, out ChipTypeEnum first) && first < type))
                {
                    ChipTypeByVersion[version] = type;
                }
            }
            for (int type = 0; type < ChipTypeNames.Length; type++)
            {
                ChipTypeNames[type] = (sbyte*)Marshal.StringToHGlobalAnsi(Suffix(((ChipTypeEnum)type).ToString()));
            }
            ModuleUninitializer._ModuleUninitializer.AddHandler(FreeChipTypeNames);
        }
        catch (Exception primary)
        {
            try
            {
                FreeChipTypeNames(null, EventArgs.Empty);
            }
            catch (Exception nested)
            {
                throw new ModuleLoadExceptionHandlerException(ModuleLoadException.Nested, primary, nested);
            }
            throw new ModuleLoadException("The C++ module failed to load.\n", primary);
        }
    }

    private static string Suffix(string name) => name.Substring(name.LastIndexOf('_') + 1);

    private static void FreeChipTypeNames(object source, EventArgs arguments)
    {
        for (int type = 0; type < ChipTypeNames.Length; type++)
        {
            Marshal.FreeHGlobal((IntPtr)ChipTypeNames[type]);
            ChipTypeNames[type] = null;
        }
    }

    private static int ChipVersion(CXapHelper* p)
    {
        if (p->ChipVersionOverride != 0)
        {
            return p->ChipVersionOverride;
        }
        if ((ushort)p->SocHwVer != 0)
        {
            return (ushort)p->SocHwVer;
        }
        return ChipTypeByVersion.ContainsKey(p->FE81) ? p->FE81 : p->FF9A;
    }

    private static bool IsKnownChip(CXapHelper* p) => GetChipType(p) != ChipTypeEnum.CHIP_TYPE_UNKNOWN;

    public static void* @new(uint size) => (void*)Marshal.AllocHGlobal((int)size);

    public static void delete(void* p, uint size) => Marshal.FreeHGlobal((IntPtr)p);

    public static CXapHelper* ConstructXapHelper(CXapHelper* p, ChipVersionEnum aRawChipVersion)
    {
        *p = default;
        p->ChipVersionOverride = (ushort)aRawChipVersion;
        return p;
    }

    public static CXapHelper* ConstructXapHelper(CXapHelper* p, uint aSocHwVer)
    {
        *p = default;
        p->SocHwVer = aSocHwVer;
        return p;
    }

    public static CXapHelper* ConstructXapHelper(CXapHelper* p, ushort aFF9ARegVal, ushort aFE81RegVal)
    {
        *p = default;
        p->FF9A = aFF9ARegVal;
        p->FE81 = aFE81RegVal;
        return p;
    }

    public static bool IsReadyForUse(CXapHelper* p) => p != null && (IsKnownChip(p) || p->AllowUnknownChipType != 0);

    public static void SetFF9A(CXapHelper* p, ushort aFF9A) => p->FF9A = aFF9A;

    public static void SetFE81(CXapHelper* p, ushort aFE81) => p->FE81 = aFE81;

    public static void SetSocHwVer(CXapHelper* p, uint aSocHwVer) => p->SocHwVer = aSocHwVer;

    public static void SetFF9AWithAnaVersion(CXapHelper* p, ushort aFF9A, ushort aAnaVersion)
    {
        p->FF9A = aFF9A;
        p->AnaVersion = aAnaVersion;
    }

    public static void ClearVersion(CXapHelper* p) => new Span<byte>(p, 16).Clear();

    public static uint GetChipId(CXapHelper* p) => (uint)ChipVersion(p);

    public static ChipTypeEnum GetChipType(CXapHelper* p) => ChipTypeByVersion.GetValueOrDefault(ChipVersion(p));

    public static sbyte* GetChipAbbreviation(CXapHelper* p) => ChipTypeNames[(int)GetChipType(p)];

    // The stand-in knows no display name beyond the abbreviation.
    public static sbyte* GetDisplayName(CXapHelper* p) => GetChipAbbreviation(p);

    public static ChipFamilies GetChipFamily(CXapHelper* p) =>
        IsKnownChip(p) ? ChipFamilies.CHIP_FAMILY_BLUECORE : ChipFamilies.CHIP_FAMILY_UNKNOWN;

    public static bool IsPreBc7(CXapHelper* p) => DigitalChipVersions.Contains(ChipVersion(p));

    public static bool IsBc7OrLater(CXapHelper* p) => IsKnownChip(p) && !IsPreBc7(p);

    public static ushort GetMajorMinorChipVersion(CXapHelper* p) => (ushort)(p->SocHwVer >> 16);

    public static bool IsSharedChipId(CXapHelper* p) => NameCountByVersion.GetValueOrDefault(ChipVersion(p)) > 1;

    public static FlashPresent HasFlash(CXapHelper* p) =>
        IsKnownChip(p) ? FlashPresent.FLASH_PRESENT_MAYBE : FlashPresent.FLASH_PRESENT_UNDEFINED;

    public static bool IsValidProcSelect(CXapHelper* p, ushort aProcSelect) => aProcSelect == 0;

    public static bool IsMulti(CXapHelper* p) => false;

    public static ushort MapProgToRam(CXapHelper* p, uint aProgAddr) => aProgAddr <= ushort.MaxValue ? (ushort)aProgAddr : (ushort)0;

    public static uint MapRamToProg(CXapHelper* p, ushort aDataAddr) => aDataAddr;

    public static bool RequiresStartAfterReset(CXapHelper* p) => false;

    public static bool RequiresPcCheckOnStart(CXapHelper* p) => false;

    public static bool RequiresStepWithStop(CXapHelper* p) => false;

    public static bool RequiresRegulatorEnablesOnReset(CXapHelper* p) => false;

    public static bool CanHaveLoader(CXapHelper* p) => false;

    public static bool IsEmulator(CXapHelper* p) => false;

    public static bool UsesQHci(CXapHelper* p) => false;

    public static ChipLockTypes GetLockType(CXapHelper* p) => ChipLockTypes.CHIP_LOCKTYPE_NONE;

    public static ushort GetXapPch(CXapHelper* p) => 0;

    public static ushort GetXapPcl(CXapHelper* p) => 0;

    public static ushort GetMmuSpiGw1Config(CXapHelper* p) => 0;

    public static ushort GetMmuSpiGw2Config(CXapHelper* p) => 0;

    public static ushort GetMmuProcGw1Config(CXapHelper* p) => 0;

    public static ushort GetMmuProcGw2Config(CXapHelper* p) => 0;
}
