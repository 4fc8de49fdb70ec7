/*
 * Runs the TestBridge console program's non-public Main by reflection, captures what it prints,
 * and checks only the end of that output for one tokenized file and two error cases.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class TestBridgeTests
{
    private static string Run(params string[] args)
    {
        StringWriter output = new StringWriter();
        // Main's printing lands in this writer, which Run returns.
        Console.SetOut(output);
        Type.GetType("CSTestBridge.TestBridge, CSTestBridge")
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
            .Invoke(null, new object[] { args });
        return output.ToString();
    }

    [Fact]
    public void PrintsEachTokenOfFile()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "int x_1 = 42;\r\n\tfoo(a,b);\n");
        // Per the expected tail, x_1 and 42 stay whole, the carriage return and tab vanish, and
        // each token prints on its own indented line.
        Assert.EndsWith(file + "\n " + new string('=', 42)
            + "\n  int\n  x_1\n  =\n  42\n  ;\n  foo\n  (\n  a\n  ,\n  b\n  )\n  ;\n\n", Run(file));
        File.Delete(file);
    }

    [Fact]
    public void ReportsUnopenableFileAndMissingArgument()
    {
        Assert.EndsWith("\n  can't open file no_such_file\n\n", Run("no_such_file"));
        // With no arguments, a usage message replaces file processing.
        Assert.EndsWith("\n  Please enter name of file to process on command line\n\n", Run());
    }
}
