/*
 * Builds a XapHelper from a raw chip version, an FF9A/FE81 register pair or a SoC hardware version
 * given on the command line, then prints each public property by reflection. Bad input prints the
 * usage line and exits with 1.
 */
using System;
using System.Globalization;
using System.Reflection;
using TELDEDOR.HostTools.Common.XapHelperClr;

// Makes a XapHelper from the command line and prints every public property of it.
XapHelper helper = args switch
{
    ["chip", string text] when TryNumber(text, int.MaxValue, out uint chip) => new XapHelper((XapHelper.ChipVersions)chip),
    ["regs", string ff9aText, string fe81Text] when TryNumber(ff9aText, ushort.MaxValue, out uint ff9a)
        && TryNumber(fe81Text, ushort.MaxValue, out uint fe81) => new XapHelper((ushort)ff9a, (ushort)fe81),
    ["soc", string text] when TryNumber(text, uint.MaxValue, out uint soc) => new XapHelper(soc),
    _ => null,
};
if (helper == null)
{
    Console.Error.WriteLine("usage: Example chip N | regs FF9A FE81 | soc N   (numbers decimal or 0x-hex)");
    return 1;
}
foreach (PropertyInfo property in typeof(XapHelper).GetProperties())
{
    Console.WriteLine($"{property.Name}: {property.GetValue(helper)}");
}
return 0;

static bool TryNumber(string text, uint max, out uint value)
{
    // A 0x prefix parses the rest as hex; otherwise only plain decimal digits pass, with no sign
    // or spaces. The bound then rejects values the casts would truncate, so a register given as
    // 0x10000 fails because 65536 is above ushort.MaxValue.
    bool parsed = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
        ? uint.TryParse(text.AsSpan(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value)
        : uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value);
    return parsed && value <= max;
}
