/*
 * Runs the three programs as dotnet child processes and drives them through redirected standard
 * input, output and error. One test has the first two programs take a line each and checks that
 * the third shows both. The other checks that each misuse ends the process with a nonzero code and
 * the named exception, and that Application1 can start again once the earlier one has ended.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

// The programs share one region name, so these tests run one after another.
public class ProgramTests
{
    private static Process Start(string program)
    {
        var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, program + ".dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            StandardInputEncoding = new UTF8Encoding(false),
            StandardOutputEncoding = Encoding.UTF8,
        };
        return Process.Start(info);
    }

    // Types the line and reads output up to the line that starts with the given text.
    private static string Type(Process process, string line, string until)
    {
        process.StandardInput.WriteLine(line);
        process.StandardInput.Flush();
        string read;
        // Returns null if output ends before a matching line, so the callers' asserts fail.
        while ((read = process.StandardOutput.ReadLine()) != null && !read.Contains(until)) { }
        return read;
    }

    private static void End(Process process)
    {
        process.StandardInput.WriteLine();
        Assert.True(process.WaitForExit(20000));
        Assert.Equal(0, process.ExitCode);
    }

    private static void Fails(Process process, string line, string exception)
    {
        process.StandardInput.WriteLine(line);
        // Closing input and reading all of standard error before waiting keeps the child from
        // blocking.
        process.StandardInput.Close();
        string error = process.StandardError.ReadToEnd();
        Assert.True(process.WaitForExit(20000));
        Assert.NotEqual(0, process.ExitCode);
        Assert.Contains(exception, error);
    }

    [Fact]
    public void ThirdProgramPrintsWhatTheFirstTwoWrote()
    {
        var first = Start("Application1");
        // Fourteen characters, three of them two-byte letters, give 14 + 3 = 17 bytes.
        Assert.StartsWith("Program 1 17 byte", Type(first, "Günaydın dünya", "Program 1"));
        var second = Start("Application2");
        Assert.StartsWith("Program 2 9 byte", Type(second, "İstanbul", "Program 2"));
        var third = Start("Application3");
        string shown = Type(third, "", "Kapatmak");
        Assert.StartsWith("Günaydın dünya", shown);
        Assert.Equal(47, shown.IndexOf("İstanbul"));
        End(third);
        End(second);
        End(first);
    }

    [Fact]
    public void EachMisuseEndsInAnException()
    {
        Fails(Start("Application2"), "Ankara", "FileNotFoundException");
        Fails(Start("Application3"), "", "FileNotFoundException");
        var first = Start("Application1");
        Type(first, "Merhaba", "Program 1");
        Fails(Start("Application1"), "Selam", "IOException");
        Fails(Start("Application2"), new string('x', 101), "NotSupportedException");
        End(first);
        var again = Start("Application1");
        // Six ASCII letters give 6 bytes.
        Assert.StartsWith("Program 1 6 byte", Type(again, "Tekrar", "Program 1"));
        End(again);
    }
}
