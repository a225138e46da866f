/*
 * Tests Logger in a temporary directory: opening creates or keeps a file, entries get timestamps,
 * and failed appends report to the console.
 */
using System;
using System.IO;
using LoggerControl;
using Xunit;

public class LoggerTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own directory.
    /// </summary>
    readonly string dir = Directory.CreateTempSubdirectory().FullName;

    [Fact]
    public void OpenCreatesOrKeepsTheFile()
    {
        string path = Path.Combine(dir, "a.log");
        new Logger(path);
        Assert.Equal("", File.ReadAllText(path));
        File.WriteAllText(path, "kept");
        new Logger(path);
        Assert.Equal("kept", File.ReadAllText(path));

        // The parameterless constructor uses logger.log in the working directory; deleting it
        // first proves creation.
        File.Delete("logger.log");
        new Logger();
        Assert.True(File.Exists("logger.log"));
    }

    [Fact]
    public void WriteLogAppendsStampedEntries()
    {
        var logger = new Logger(Path.Combine(dir, "w.log"));
        logger.WriteLog("one");
        logger.WriteLog("two");
        string stamp = @"\[\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}]\r?\n";
        // Each entry expects a bracketed millisecond stamp line, the text, then a blank line.
        Assert.Matches($@"^{stamp}one(\r?\n){{2}}{stamp}two(\r?\n){{2}}\z", File.ReadAllText(logger.FileLog));
    }

    [Fact]
    public void FailedAppendWritesItsMessageToTheConsole()
    {
        string folder = Directory.CreateDirectory(Path.Combine(dir, "gone")).FullName;
        var logger = new Logger(Path.Combine(folder, "f.log"));
        Directory.Delete(folder, true);
        var output = new StringWriter();
        Console.SetOut(output);
        logger.WriteLog("lost");
        Assert.Contains(logger.FileLog, output.ToString());
    }
}
