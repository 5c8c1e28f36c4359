using System.Diagnostics;
using Xunit;

public class ProgramTests
{
    static readonly string Exe = Path.GetFullPath(AppContext.BaseDirectory + "../../../../src/bin/Debug/net48/ConsoleApp8.exe");
    readonly string dir = Directory.CreateTempSubdirectory().FullName;

    // An entry: a script that leaves a trace file beside itself when it runs.
    string Entry(string name)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, "#!/bin/sh\ntouch \"$0.ran\"\n");
        File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        return path;
    }

    bool Ran(string name) => File.Exists(Path.Combine(dir, name + ".ran"));

    string Run(string list)
    {
        if (list != null)
            File.WriteAllText(Path.Combine(dir, "6d 61 72 69 61.txt"), list);
        Process.Start(new ProcessStartInfo("mono", $"\"{Exe}\"") { WorkingDirectory = dir })!.WaitForExit();
        Thread.Sleep(1000);
        return File.ReadAllText(Path.Combine(dir, "Output.txt"));
    }

    [Fact]
    public void StartsLinesThatBeginWithMark()
    {
        Run($"!{Entry("a")}\n\n{Entry("c")}\n!{Entry("b")}\n");
        Assert.True(Ran("a") && Ran("b"));
        Assert.False(Ran("c"));
    }

    [Fact]
    public void NotesMissingListFileAndKeepsEarlierNotes()
    {
        Run(null);
        string output = Run(null);
        Assert.Equal(2, output.Split("version: 1.0    14.8.2017\nAre you sure that the file 6d 61 72 69 61.txt exists").Length - 1);
        Assert.Contains("6d 61 72 69 61.txt\"", output);
    }

    [Fact]
    public void NotesEntryThatCannotStartAndStopsThere()
    {
        string output = Run($"!{dir}/missing\n!{Entry("b")}\n");
        Assert.Contains("Error message: ", output);
        Assert.False(Ran("b"));
    }
}
