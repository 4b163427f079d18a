/*
 * Wraps a native helper object reached through a raw pointer and exposes its chip identity,
 * version and capability queries as managed properties and methods. Three constructors request a
 * 296-byte block from Module1 and build the native object in it, while the fourth stores a pointer
 * the caller already holds. Most getters first ask Module1.IsReadyForUse and return a zero, false,
 * unknown or empty default when it says no, so a default result does not prove the native side
 * reported it. Every member ends with GC.KeepAlive(this) so the wrapper stays reachable until its
 * native call has finished.
 */
using System;
using System.Runtime.InteropServices;

namespace TELDEDOR.HostTools.Common.XapHelperClr
{
    public class XapHelper
    {
        /// <summary>
        /// Members that touch memory directly use fixed byte offsets from this pointer (0, 2, 4, 8,
        /// 14, 284 and 293), so they depend on the native object's layout; the pointer stays null
        /// when the block request returned null.
        /// </summary>
        private unsafe CXapHelper* mpXapHelper;

        public unsafe XapHelper(IntPtr aXapHelper)
        {
            // The caller's pointer is stored as given; this constructor neither allocates nor
            // constructs anything.
            mpXapHelper = (CXapHelper*)aXapHelper.ToPointer();
            // Keeps this wrapper reachable until the line above has run; the same call ends every
            // member below for the same reason.
            GC.KeepAlive(this);
        }

        public unsafe XapHelper(ChipVersions aRawChipVersion)
        {
            // The size 296 is repeated in the delete call below, and the two must stay equal so
            // the block is released with the size it was requested with.
            CXapHelper* pMemory = (CXapHelper*)Module1.@new(296u);
            bool constructed = false;
            CXapHelper* pXapHelper;
            try
            {
                // A null block skips construction and leaves the pointer null; otherwise the
                // ChipVersions value is passed on by integer value, e.g. RAW_CHIP_VERSION_AUR
                // arrives as 73.
                pXapHelper = pMemory != null ? Module1.ConstructXapHelper(pMemory, (ChipVersionEnum)aRawChipVersion) : null;
                // Set only after construction returns, so the finally block frees the
                // memory only when construction threw.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete(pMemory, 296u);
                }
            }
            // Reached only when construction did not throw; when it does throw, the block is
            // released and the exception leaves the constructor, so no wrapper is produced.
            mpXapHelper = pXapHelper;
            GC.KeepAlive(this);
        }

        public unsafe XapHelper(uint aSocHwVer)
        {
            CXapHelper* pMemory = (CXapHelper*)Module1.@new(296u);
            bool constructed = false;
            CXapHelper* pXapHelper;
            try
            {
                // Same sequence as the ChipVersions constructor, with the 32-bit value passed
                // through unchanged.
                pXapHelper = pMemory != null ? Module1.ConstructXapHelper(pMemory, aSocHwVer) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete(pMemory, 296u);
                }
            }
            mpXapHelper = pXapHelper;
            GC.KeepAlive(this);
        }

        public unsafe XapHelper(ushort aFF9ARegVal, ushort aFE81RegVal)
        {
            CXapHelper* pMemory = (CXapHelper*)Module1.@new(296u);
            bool constructed = false;
            CXapHelper* pXapHelper;
            try
            {
                // Same sequence again; the two 16-bit values go to the native side in the order
                // given.
                pXapHelper = pMemory != null ? Module1.ConstructXapHelper(pMemory, aFF9ARegVal, aFE81RegVal) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete(pMemory, 296u);
                }
            }
            mpXapHelper = pXapHelper;
            GC.KeepAlive(this);
        }

        public unsafe ushort FF9A
        {
            get
            {
                ushort result = 0;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    // Reads the first 16 bits of the native object directly rather than through a
                    // Module1 getter; the result is 0 when not ready.
                    result = *(ushort*)mpXapHelper;
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // The setter calls Module1 with no ready check, so it runs whatever IsReadyForUse
                // reports.
                Module1.SetFF9A(mpXapHelper, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe ushort FE81
        {
            get
            {
                ushort result = 0;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    // A nonzero 16-bit value at offset 14 overrides the one at offset 2: with 0 at
                    // 14 and 0x1234 at 2 the result is 0x1234; with 0x0056 at 14 it is 0x0056.
                    ushort overrideValue = *(ushort*)((byte*)mpXapHelper + 14);
                    result = overrideValue == 0 ? *(ushort*)((byte*)mpXapHelper + 2) : overrideValue;
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.SetFE81(mpXapHelper, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint SocHwVer
        {
            get
            {
                uint result = 0u;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    ushort overrideValue = *(ushort*)((byte*)mpXapHelper + 14);
                    uint socHwVer = *(uint*)((byte*)mpXapHelper + 8);
                    // The same offset-14 value, when nonzero, replaces only the low 16 bits of the
                    // 32-bit value at offset 8: 0xABCD1234 with 0x0056 gives 0xABCD0056, and with
                    // 0 the whole value is returned. A nonzero offset-14 value therefore changes
                    // both FE81 and SocHwVer.
                    result = overrideValue != 0 ? (socHwVer & 0xFFFF0000u) | overrideValue : socHwVer;
                }
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Like the FF9A and FE81 setters, this goes to Module1 and skips the ready check;
                // only the IsOpExt setter checks first.
                Module1.SetSocHwVer(mpXapHelper, value);
                GC.KeepAlive(this);
            }
        }

        public unsafe ushort AnaVersion
        {
            get
            {
                ushort result = 0;
                // Returns 0 both when not ready and when IsBc7OrLater holds, so 0 alone cannot
                // tell these cases from a stored 0.
                if (Module1.IsReadyForUse(mpXapHelper) && !Module1.IsBc7OrLater(mpXapHelper))
                {
                    result = *(ushort*)((byte*)mpXapHelper + 4);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ushort MajorMinorChipVersion
        {
            get
            {
                ushort result = 0;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    // Unlike FF9A, this value comes from Module1 rather than from a direct memory
                    // read.
                    result = Module1.GetMajorMinorChipVersion(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsOpExt
        {
            // U1 marshals the bool as a single byte across the interop boundary; the same holds
            // for the other U1 members.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    // Any nonzero byte at offset 293 reads as true.
                    result = *((byte*)mpXapHelper + 293) != 0;
                }
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // When not ready the write is skipped without error, and the getter keeps
                // returning false.
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    *((byte*)mpXapHelper + 293) = (byte)(value ? 1 : 0);
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe uint ChipId
        {
            get
            {
                uint result = 0u;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.GetChipId(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe void ClearVersion()
        {
            // Calls Module1 without a ready check, unlike most getters.
            Module1.ClearVersion(mpXapHelper);
            GC.KeepAlive(this);
        }

        public unsafe ChipTypes ChipType
        {
            get
            {
                ChipTypes result = ChipTypes.CHIP_TYPE_UNKNOWN;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    // Converted by integer value, so reordering ChipTypes would change which name
                    // each native value maps to; the not-ready default is CHIP_TYPE_UNKNOWN (0).
                    result = (ChipTypes)Module1.GetChipType(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string DisplayName
        {
            get
            {
                string result = string.Empty;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    // Copies the native text into a new managed string, stopping at its
                    // terminating null.
                    result = new string(Module1.GetDisplayName(mpXapHelper));
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string MarketingName
        {
            get
            {
                string result = string.Empty;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    // Differs from DisplayName for two types: an unknown chip gives "Unknown
                    // device" and STP gives an empty string; every other type gives the native
                    // display name.
                    switch (Module1.GetChipType(mpXapHelper))
                    {
                        case ChipTypeEnum.CHIP_TYPE_UNKNOWN:
                            result = "Unknown device";
                            break;
                        case ChipTypeEnum.CHIP_TYPE_STP:
                            result = string.Empty;
                            break;
                        default:
                            result = new string(Module1.GetDisplayName(mpXapHelper));
                            break;
                    }
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string ChipAbbreviation
        {
            get
            {
                // No ready check here, unlike DisplayName, so the native call is made in any
                // state.
                string result = new string(Module1.GetChipAbbreviation(mpXapHelper));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ChipFamilies ChipFamily
        {
            get
            {
                ChipFamilies result = ChipFamilies.CHIP_FAMILY_UNKNOWN;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    // Converted by integer value into ChipFamilies; when not ready,
                    // CHIP_FAMILY_UNKNOWN (0) comes back instead.
                    result = (ChipFamilies)Module1.GetChipFamily(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsReadyForUse
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The check that most other members rely on; reading it first tells callers
                // whether a 0, false or empty result is real.
                bool result = Module1.IsReadyForUse(mpXapHelper);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe void AllowUnknownChipType()
        {
            *((sbyte*)mpXapHelper + 284) = 1;
            GC.KeepAlive(this);
        }

        public unsafe bool IsPreBc7
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // IsPreBc7 and IsBc7OrLater both read false when not ready, so seeing both false
                // does not prove the native side answered.
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.IsPreBc7(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsBc7OrLater
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.IsBc7OrLater(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsMulti
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.IsMulti(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool RequiresStartAfterReset
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.RequiresStartAfterReset(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool RequiresPcCheckOnStart
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.RequiresPcCheckOnStart(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool RequiresStepWithStop
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.RequiresStepWithStop(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool RequiresRegulatorEnablesOnReset
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.RequiresRegulatorEnablesOnReset(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ushort MapProgToRam(uint aProgAddr)
        {
            ushort result = 0;
            if (Module1.IsReadyForUse(mpXapHelper))
            {
                // A mapped result of 0 and the not-ready default look the same; MapRamToProg below
                // follows the same rule.
                result = Module1.MapProgToRam(mpXapHelper, aProgAddr);
            }
            GC.KeepAlive(this);
            return result;
        }

        public unsafe uint MapRamToProg(ushort aDataAddr)
        {
            uint result = 0u;
            if (Module1.IsReadyForUse(mpXapHelper))
            {
                result = Module1.MapRamToProg(mpXapHelper, aDataAddr);
            }
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool CanHaveLoader
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.CanHaveLoader(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsValidProcSelect(ushort aProcSelect)
        {
            bool result = false;
            if (Module1.IsReadyForUse(mpXapHelper))
            {
                // False when not ready, whatever aProcSelect is.
                result = Module1.IsValidProcSelect(mpXapHelper, aProcSelect);
            }
            GC.KeepAlive(this);
            return result;
        }

        public unsafe bool IsEmulator
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.IsEmulator(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ChipLockTypes LockType
        {
            get
            {
                ChipLockTypes result = ChipLockTypes.CHIP_LOCKTYPE_NONE;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    // The not-ready default CHIP_LOCKTYPE_NONE (0) looks the same as a reported
                    // no-lock result.
                    result = (ChipLockTypes)Module1.GetLockType(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ushort XAP_PCH
        {
            get
            {
                // XAP_PCH and XAP_PCL go to Module1 without a ready check.
                ushort result = Module1.GetXapPch(mpXapHelper);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ushort XAP_PCL
        {
            get
            {
                ushort result = Module1.GetXapPcl(mpXapHelper);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ushort MMU_SPI_GW1_CONFIG
        {
            get
            {
                ushort result = 0;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    // The four MMU getters each return 0 when not ready.
                    result = Module1.GetMmuSpiGw1Config(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ushort MMU_SPI_GW2_CONFIG
        {
            get
            {
                ushort result = 0;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.GetMmuSpiGw2Config(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ushort MMU_PROC_GW1_CONFIG
        {
            get
            {
                ushort result = 0;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.GetMmuProcGw1Config(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ushort MMU_PROC_GW2_CONFIG
        {
            get
            {
                ushort result = 0;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.GetMmuProcGw2Config(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe FlashPresence HasFlash
        {
            get
            {
                // No ready check; the native FlashPresent is converted by integer value, e.g. 3
                // becomes FLASH_PRESENT_YES and 0 becomes FLASH_PRESENT_UNDEFINED.
                FlashPresent result = Module1.HasFlash(mpXapHelper);
                GC.KeepAlive(this);
                return (FlashPresence)result;
            }
        }

        public unsafe bool UsesQHci
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = false;
                if (Module1.IsReadyForUse(mpXapHelper))
                {
                    result = Module1.UsesQHci(mpXapHelper);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsSharedChipId
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Also asked without a ready check.
                bool result = Module1.IsSharedChipId(mpXapHelper);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe void SetFF9AWithAnaVersion(ushort aFF9A, ushort aAnaVersion)
        {
            // Both values go to Module1 in one call, with no ready check.
            Module1.SetFF9AWithAnaVersion(mpXapHelper, aFF9A, aAnaVersion);
            GC.KeepAlive(this);
        }

        public enum ChipFamilies
        {
            CHIP_FAMILY_UNKNOWN,
            CHIP_FAMILY_BLUECORE,
            CHIP_FAMILY_UNIFI,
            CHIP_FAMILY_UENERGY,
            CHIP_FAMILY_CDA,
            CHIP_FAMILY_CDA2,
            /// <summary>
            /// Takes the value 6, one past CDA2, which equals the number of family members before
            /// it.
            /// </summary>
            CHIP_FAMILY_COUNT
        }

        public enum ChipLockCheckRegAddr
        {
            CHIP_LOCKCHECK_REG_ADDR_NONE = 0,
            /// <summary>
            /// CRS and AUR_STO share 65027, so that value alone cannot tell them apart;
            /// ChipRelockRegAddr does the same with 61574.
            /// </summary>
            CHIP_LOCKCHECK_REG_ADDR_CRS = 65027,
            CHIP_LOCKCHECK_REG_ADDR_AUR_STO = 65027,
            CHIP_LOCKCHECK_REG_ADDR_FHT = 65014
        }

        public enum ChipLockTypes
        {
            CHIP_LOCKTYPE_NONE,
            CHIP_LOCKTYPE_TEMP,
            CHIP_LOCKTYPE_PERS,
            CHIP_LOCKTYPE_PERM
        }

        public enum ChipMinorVersion
        {
            /// <summary>
            /// Both names share 2; ChipVariant likewise gives both its names 0.
            /// </summary>
            CHIP_MINOR_VER_AUR = 2,
            CHIP_MINOR_VER_STO = 2
        }

        public enum ChipRelockRegAddr
        {
            CHIP_RELOCK_REG_ADDR_NONE = 0,
            CHIP_RELOCK_REG_ADDR_CRS = 61574,
            CHIP_RELOCK_REG_ADDR_AUR_STO = 61574,
            CHIP_RELOCK_REG_ADDR_FHT = 64113
        }

        /// <summary>
        /// Values run from 0 in declaration order up to CHIP_TYPE_COUNT at 58. These positions
        /// differ from ChipVersions, e.g. KAL is 1 here but 5 there, so one enum cannot be cast to
        /// the other.
        /// </summary>
        public enum ChipTypes
        {
            CHIP_TYPE_UNKNOWN,
            CHIP_TYPE_KAL,
            CHIP_TYPE_NNK,
            CHIP_TYPE_PDW,
            CHIP_TYPE_CYT,
            CHIP_TYPE_ODJ,
            CHIP_TYPE_PUG,
            CHIP_TYPE_SLY,
            CHIP_TYPE_ZBD,
            CHIP_TYPE_JJK,
            CHIP_TYPE_ELV,
            CHIP_TYPE_CLP,
            CHIP_TYPE_JPL,
            CHIP_TYPE_PHP,
            CHIP_TYPE_HRB,
            CHIP_TYPE_FRG,
            CHIP_TYPE_SGL,
            CHIP_TYPE_MTK,
            CHIP_TYPE_AKR,
            CHIP_TYPE_GBO,
            CHIP_TYPE_BFT,
            CHIP_TYPE_DSH,
            CHIP_TYPE_JEM,
            CHIP_TYPE_CIN,
            CHIP_TYPE_ANA,
            CHIP_TYPE_LPC,
            CHIP_TYPE_OXY,
            CHIP_TYPE_GDN,
            CHIP_TYPE_GEM,
            CHIP_TYPE_NUT,
            CHIP_TYPE_ROB,
            CHIP_TYPE_LEO,
            CHIP_TYPE_PUR,
            CHIP_TYPE_VGA,
            CHIP_TYPE_DAL,
            CHIP_TYPE_VUL,
            CHIP_TYPE_SS5,
            CHIP_TYPE_WAL,
            CHIP_TYPE_AMB,
            CHIP_TYPE_A7C,
            CHIP_TYPE_VHT,
            CHIP_TYPE_BDK,
            CHIP_TYPE_RCK,
            CHIP_TYPE_CRS,
            CHIP_TYPE_CDR,
            CHIP_TYPE_FHT,
            CHIP_TYPE_BLA,
            CHIP_TYPE_EDM,
            CHIP_TYPE_AUR,
            CHIP_TYPE_STO,
            CHIP_TYPE_AUP,
            CHIP_TYPE_STP,
            CHIP_TYPE_MOR,
            CHIP_TYPE_LOR,
            CHIP_TYPE_ARI,
            CHIP_TYPE_AR6,
            CHIP_TYPE_DUE,
            CHIP_TYPE_APO,
            CHIP_TYPE_COUNT
        }

        public enum ChipVariant
        {
            CHIP_VAR_AUR = 0,
            CHIP_VAR_STO = 0
        }

        /// <summary>
        /// Values are sparse and out of order: BFT is 1 though listed after GBO at 24, ROB and BDK
        /// share 43, and INVALID is 255 (0xFF), with real values such as CDR at 160 below it and
        /// ARI at 16413 above it.
        /// </summary>
        public enum ChipVersions
        {
            RAW_CHIP_VERSION_UNDEFINED = 0,
            RAW_DIGITAL_CHIP_VERSION_KAL = 5,
            RAW_DIGITAL_CHIP_VERSION_NNK = 6,
            RAW_DIGITAL_CHIP_VERSION_PDW = 7,
            RAW_DIGITAL_CHIP_VERSION_CYT = 8,
            RAW_DIGITAL_CHIP_VERSION_ODJ = 9,
            RAW_DIGITAL_CHIP_VERSION_PUG = 12,
            RAW_DIGITAL_CHIP_VERSION_SLY = 13,
            RAW_DIGITAL_CHIP_VERSION_ZBD = 14,
            RAW_DIGITAL_CHIP_VERSION_JJK = 15,
            RAW_DIGITAL_CHIP_VERSION_ELV = 16,
            RAW_DIGITAL_CHIP_VERSION_JPL = 17,
            RAW_DIGITAL_CHIP_VERSION_PHP = 18,
            RAW_DIGITAL_CHIP_VERSION_HRB = 19,
            RAW_DIGITAL_CHIP_VERSION_FRG = 20,
            RAW_DIGITAL_CHIP_VERSION_SGL = 21,
            RAW_DIGITAL_CHIP_VERSION_MTK = 22,
            RAW_DIGITAL_CHIP_VERSION_AKR = 23,
            RAW_DIGITAL_CHIP_VERSION_GBO = 24,
            RAW_CHIP_VERSION_BFT = 1,
            RAW_CHIP_VERSION_DSH = 32,
            RAW_CHIP_VERSION_JEM = 33,
            RAW_CHIP_VERSION_CIN = 34,
            RAW_CHIP_VERSION_ANA = 35,
            RAW_CHIP_VERSION_LPC = 36,
            RAW_CHIP_VERSION_OXY = 39,
            RAW_CHIP_VERSION_GDN = 40,
            RAW_CHIP_VERSION_GEM = 41,
            RAW_CHIP_VERSION_NUT = 42,
            RAW_CHIP_VERSION_ROB = 43,
            RAW_CHIP_VERSION_BDK = 43,
            RAW_CHIP_VERSION_LEO = 45,
            RAW_CHIP_VERSION_PUR = 48,
            RAW_CHIP_VERSION_VGA = 49,
            RAW_CHIP_VERSION_DAL = 50,
            RAW_CHIP_VERSION_VUL = 51,
            RAW_CHIP_VERSION_RCK = 53,
            RAW_CHIP_VERSION_FHT = 54,
            RAW_CHIP_VERSION_BLA = 58,
            RAW_CHIP_VERSION_EDM = 61,
            RAW_CHIP_VERSION_SS5 = 65,
            RAW_CHIP_VERSION_WAL = 67,
            RAW_CHIP_VERSION_AMB = 68,
            RAW_CHIP_VERSION_VHT = 69,
            RAW_CHIP_VERSION_CRS = 70,
            RAW_CHIP_VERSION_AUR = 73,
            RAW_CHIP_VERSION_STO = 74,
            RAW_CHIP_VERSION_AUP = 75,
            RAW_CHIP_VERSION_STP = 76,
            RAW_CHIP_VERSION_MOR = 80,
            RAW_CHIP_VERSION_LOR = 82,
            RAW_CHIP_VERSION_A7C = 96,
            RAW_CHIP_VERSION_CDR = 160,
            RAW_CHIP_VERSION_ARI = 16413,
            RAW_CHIP_VERSION_CON = 16414,
            RAW_CHIP_VERSION_FER = 16418,
            RAW_CHIP_VERSION_AR6 = 16420,
            RAW_CHIP_VERSION_DUE = 16426,
            RAW_CHIP_VERSION_APO = 16429,
            RAW_CHIP_VERSION_INVALID = 0xFF
        }

        public enum FlashPresence
        {
            FLASH_PRESENT_UNDEFINED,
            FLASH_PRESENT_NO,
            FLASH_PRESENT_MAYBE,
            FLASH_PRESENT_YES
        }
    }
}
