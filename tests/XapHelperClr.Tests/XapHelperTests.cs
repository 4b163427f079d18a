/*
 * Exercises XapHelper through its three constructors and checks which input decides the chip. A
 * raw chip version overrides the registers, the low 16 bits of SocHwVer name the chip, and FE81
 * wins over FF9A when it names a known chip. The tests also cover readiness, which needs a known
 * chip type or AllowUnknownChipType, and the names and flags derived from the type.
 */
using System;
using TELDEDOR.HostTools.Common.XapHelperClr;
using Xunit;
using static TELDEDOR.HostTools.Common.XapHelperClr.XapHelper;

public class XapHelperTests
{
    [Fact]
    public void RawChipVersionIdentifiesTheChipAndOverridesTheRegisters()
    {
        XapHelper helper = new XapHelper(ChipVersions.RAW_CHIP_VERSION_AUR);

        Assert.True(helper.IsReadyForUse);
        Assert.Equal(ChipTypes.CHIP_TYPE_AUR, helper.ChipType);
        Assert.Equal(73u, helper.ChipId);
        Assert.Equal("AUR", helper.DisplayName);
        Assert.Equal("AUR", helper.MarketingName);
        Assert.Equal("AUR", helper.ChipAbbreviation);
        Assert.True(helper.IsBc7OrLater);
        Assert.False(helper.IsPreBc7);
        Assert.Equal((ushort)73, helper.FE81);
        // The low half still reads 0x49, which is 73, because the raw version overrides it; only
        // the high half 0x1234 is kept.
        helper.SocHwVer = 0x12340000;
        Assert.Equal(0x12340049u, helper.SocHwVer);
        Assert.Equal(ChipTypes.CHIP_TYPE_AUR, helper.ChipType);
    }

    [Fact]
    public void RegisterValuesIdentifyTheChipAndFE81NamingAChipWins()
    {
        // An FE81 of 0 names no chip, so the type falls back to FF9A's value of 5.
        XapHelper helper = new XapHelper(5, 0);

        Assert.Equal(ChipTypes.CHIP_TYPE_KAL, helper.ChipType);
        Assert.True(helper.IsPreBc7);
        Assert.False(helper.IsBc7OrLater);
        helper.SetFF9AWithAnaVersion(5, 0x21);
        Assert.Equal((ushort)0x21, helper.AnaVersion);

        helper.FE81 = 73;
        Assert.Equal(ChipTypes.CHIP_TYPE_AUR, helper.ChipType);
        // Assigning FE81 is expected to drop the AnaVersion that was set together with FF9A.
        Assert.Equal((ushort)0, helper.AnaVersion);
    }

    [Fact]
    public void SocHwVerIdentifiesTheChipFromItsLowBits()
    {
        // The low half 0x401D picks the chip, and the high half 0x0001 gives MajorMinorChipVersion
        // 1.
        XapHelper helper = new XapHelper(0x0001401Du);

        Assert.Equal(ChipTypes.CHIP_TYPE_ARI, helper.ChipType);
        Assert.Equal((ushort)1, helper.MajorMinorChipVersion);
    }

    [Fact]
    public void ChipWithoutTypeIsNotReadyUntilUnknownTypesAreAllowed()
    {
        XapHelper helper = new XapHelper(ChipVersions.RAW_CHIP_VERSION_CON);

        Assert.False(helper.IsReadyForUse);
        // CON has no matching chip type, so ChipId is expected to read 0 until unknown types are
        // allowed, and 16414 after that.
        Assert.Equal(0u, helper.ChipId);
        Assert.Equal((ushort)0, helper.FE81);
        Assert.False(helper.IsBc7OrLater);
        Assert.Equal(string.Empty, helper.DisplayName);
        Assert.Equal(string.Empty, helper.MarketingName);
        helper.IsOpExt = true;

        helper.AllowUnknownChipType();
        Assert.True(helper.IsReadyForUse);
        Assert.False(helper.IsOpExt);
        Assert.Equal(ChipTypes.CHIP_TYPE_UNKNOWN, helper.ChipType);
        Assert.Equal("Unknown device", helper.MarketingName);
        Assert.Equal(16414u, helper.ChipId);
    }

    [Fact]
    public void MarketingNameIsEmptyForStpOnly()
    {
        XapHelper helper = new XapHelper(ChipVersions.RAW_CHIP_VERSION_STP);

        Assert.Equal(string.Empty, helper.MarketingName);
        Assert.Equal("STP", helper.DisplayName);
    }

    [Fact]
    public void ClearedOrNullHelperIsNotReady()
    {
        XapHelper helper = new XapHelper(ChipVersions.RAW_CHIP_VERSION_AUR);
        // ClearVersion zeroes every version field, including the override, which leaves no chip to
        // identify.
        helper.ClearVersion();

        Assert.False(helper.IsReadyForUse);
        Assert.False(new XapHelper(IntPtr.Zero).IsReadyForUse);
    }

    [Fact]
    public void SharedChipIdIsToldFromTheChipVersions()
    {
        // More than one chip version name has the value 43. ROB is declared before BDK, so ROB is
        // the type.
        Assert.True(new XapHelper((ChipVersions)43).IsSharedChipId);
        Assert.Equal(ChipTypes.CHIP_TYPE_ROB, new XapHelper((ChipVersions)43).ChipType);
        Assert.False(new XapHelper(ChipVersions.RAW_CHIP_VERSION_AUR).IsSharedChipId);
    }
}
