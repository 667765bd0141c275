/*
 * Checks that FileView.GetFiles returns the names of matching files without their folder path.
 */
using System;
using System.IO;
using ALVERA;
using Xunit;

public class FileViewTests
{
    [Fact]
    public void GetFilesReturnsBareNamesOfMatchingFilesOnly()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // A directory named sub.txt also matches *.txt, so the expected result shows that
        // directories are left out.
        Directory.CreateDirectory(Path.Combine(folder, "sub.txt"));
        foreach (string name in new[] { "a.txt", "b.txt", "c.log" })
            File.WriteAllText(Path.Combine(folder, name), name);

        string[] files = new FileView().GetFiles(folder, "*.txt");

        Array.Sort(files);
        Assert.Equal(new[] { "a.txt", "b.txt" }, files);
        Directory.Delete(folder, true);
    }
}
