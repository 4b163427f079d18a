/*
 * Checks the module's load-time plumbing. Creating a XapHelper must register Module1's cleanup
 * with the uninitializer, and handlers must come back newest first.
 * ModuleLoadExceptionHandlerException must render its primary and nested exceptions as framed
 * text, and serialization must keep the nested exception.
 */
using System;
using System.Runtime.Serialization;
using CrtImplementationDetails;
using TELDEDOR.HostTools.Common.XapHelperClr;
using Xunit;

#pragma warning disable SYSLIB0050, SYSLIB0051

public class ModuleTests
{
    [Fact]
    public void ModuleRegistersItsCleanupAndHandlersRunLastInFirstOut()
    {
        // Creating a helper forces Module1's static constructor to run, and that constructor
        // registers FreeChipTypeNames before the Contains check.
        new XapHelper(XapHelper.ChipVersions.RAW_CHIP_VERSION_AUR);
        Assert.Contains(ModuleUninitializer._ModuleUninitializer.ToArray(),
            handler => ((EventHandler)handler).Method.DeclaringType == typeof(Module1));

        EventHandler first = (source, arguments) => { };
        EventHandler second = (source, arguments) => { };
        ModuleUninitializer._ModuleUninitializer.AddHandler(first);
        ModuleUninitializer._ModuleUninitializer.AddHandler(second);
        object[] handlers = ModuleUninitializer._ModuleUninitializer.ToArray();
        // second was added after first, so it must sit earlier in the array for the handlers to
        // run last in, first out.
        Assert.True(Array.IndexOf(handlers, second) < Array.IndexOf(handlers, first));
    }

    [Fact]
    public void HandlerExceptionTextCarriesBothExceptions()
    {
        ModuleLoadExceptionHandlerException exception = new ModuleLoadExceptionHandlerException(
            ModuleLoadException.Nested, new InvalidOperationException("primary"), new OutOfMemoryException("nested"));
        string text = exception.ToString();
        Assert.Contains("--- Start of primary exception ---\nSystem.InvalidOperationException: primary", text);
        Assert.Contains("--- Start of nested exception ---\nSystem.OutOfMemoryException: nested", text);

        // Null exceptions still produce both framed sections, each with nothing between its start
        // and end markers.
        string empty = new ModuleLoadExceptionHandlerException(null, null, null).ToString();
        Assert.Contains("--- Start of primary exception ---\n\n--- End of primary exception ---", empty);
        Assert.Contains("--- Start of nested exception ---\n\n--- End of nested exception ---", empty);
    }

    [Fact]
    public void SerializationKeepsTheNestedException()
    {
        Exception nested = new OutOfMemoryException("nested");
        SerializationInfo info = new SerializationInfo(typeof(ModuleLoadExceptionHandlerException), new FormatterConverter());
        new ModuleLoadExceptionHandlerException(ModuleLoadException.Nested, new InvalidOperationException("primary"), nested)
            .GetObjectData(info, new StreamingContext());

        // The nonpublic serialization constructor is reached through Activator, using the
        // SerializationInfo that GetObjectData filled.
        ModuleLoadExceptionHandlerException restored = (ModuleLoadExceptionHandlerException)Activator.CreateInstance(
            typeof(ModuleLoadExceptionHandlerException),
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
            null, new object[] { info, new StreamingContext() }, null);
        Assert.Same(nested, restored.NestedException);
        // The message must come back as the Nested text passed at construction, and the nested
        // exception must be the same instance rather than a copy.
        Assert.Equal(ModuleLoadException.Nested, restored.Message);
    }
}
