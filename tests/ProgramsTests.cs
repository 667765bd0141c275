/*
 * Runs the built Service.exe and Client.exe under Mono as separate processes in a fresh temp
 * working folder, then checks the client's exit code and its combined output. RunClient runs the
 * client only after the service prints its started line, then sends the service a key and expects
 * it to exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Both tests start the service on port 8080, so they sit in one class and never run at once.
public class ProgramsTests
{
    static Process Start(string file, string arguments, string folder)
    {
        var info = new ProcessStartInfo(file, arguments)
        {
            WorkingDirectory = folder,
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        return Process.Start(info);
    }

    // Starts the service in folder with a terminal, runs the client, then presses a key in the service.
    static Process RunClient(string folder, out string output)
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        // script gives the service a pseudo-terminal and discards its typescript. -f flushes
        // output at once, so the started line arrives promptly.
        Process service = Start("script", "-qfec \"mono '" + Path.Combine(bin, "Service.exe") + "'\" /dev/null", folder);
        string line;
        // If output ends before a started line appears, line is null and the assert fails.
        while ((line = service.StandardOutput.ReadLine()) != null && !line.Contains("started")) { }
        Assert.NotNull(line);

        Process client = Start("mono", "'" + Path.Combine(bin, "Client.exe") + "'", folder);
        // The client gets an empty, already closed input.
        client.StandardInput.Close();
        output = client.StandardOutput.ReadToEnd() + client.StandardError.ReadToEnd();
        client.WaitForExit();

        service.StandardInput.Write('x');
        service.StandardInput.Flush();
        Assert.True(service.WaitForExit(10000), "the service did not end on a key");
        return client;
    }

    static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        return folder;
    }

    [Fact]
    public void ClientPrintsTheFilesOfTheServicesTempFolder()
    {
        string folder = NewFolder();
        // On Unix the backslash is part of the name, so this is one folder literally named
        // c:\temp.
        string temp = Path.Combine(folder, "c:\\temp");
        Directory.CreateDirectory(Path.Combine(temp, "inner"));
        File.WriteAllText(Path.Combine(temp, "one.txt"), "1");
        File.WriteAllText(Path.Combine(temp, "two.log"), "2");

        Process client = RunClient(folder, out string output);

        Assert.Equal(0, client.ExitCode);
        Assert.Contains("one.txt", output);
        Assert.Contains("two.log", output);
        Assert.DoesNotContain("inner", output);
    }

    [Fact]
    public void ClientFailsWithAFaultWhenTheFolderIsMissing()
    {
        // The new folder is empty, so it has no c:\temp folder for the service to list.
        Process client = RunClient(NewFolder(), out string output);

        Assert.NotEqual(0, client.ExitCode);
        Assert.Contains("FaultException", output);
    }
}
