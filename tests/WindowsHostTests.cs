using System;
using System.IO;
using System.Linq;
using Hydrocom6.Intern;
using Xunit;

// The Windows calls of the program, answered on this host by the stand-in (stubs/windows).
// Needs <ProjectReference Include="../015_Hydrocom6/Hydrocom6.csproj" /> in the test project.
public class WindowsHostTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "windowshost-" + Guid.NewGuid().ToString("N"));
    readonly string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

    public WindowsHostTests() { Directory.CreateDirectory(folder); }
    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        Directory.Delete(folder, true);
    }

    [Fact]
    public void UndoStepsFollowThisMachinesMemory()
    {
        string line = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
        long total = long.Parse(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024;
        Assert.Equal(total < 1000000000 ? 5 : total < 2000000000 ? 10 : 20, new UndoStack().MaxItems);
    }

    [Fact]
    public void DeletedMeasurementGoesToTheTrashWithItsInfoFile()
    {
        string data = Path.Combine(folder, "data");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
        string mwf = Path.Combine(folder, "Run 1.MWF");
        File.WriteAllText(mwf, "measurement");
        File.WriteAllText(Path.Combine(folder, "Run 1.MWI"), "info");

        // as FrmMain deletes a measurement: the file, then its .MWI named with a backslash
        Assert.Equal(0, Utils.DeleteToRecylceBin(mwf));
        Assert.Equal(0, Utils.DeleteToRecylceBin(folder + "\\Run 1.MWI"));

        Assert.Empty(Directory.GetFiles(folder));
        Assert.Equal("measurement", File.ReadAllText(Path.Combine(data, "Trash", "files", "Run 1.MWF")));
        Assert.Equal("info", File.ReadAllText(Path.Combine(data, "Trash", "files", "Run 1.MWI")));
        Assert.Contains("Path=" + folder + "/Run%201.MWF", File.ReadAllText(Path.Combine(data, "Trash", "info", "Run 1.MWF.trashinfo")));
        // a file that is not there is not reported as deleted
        Assert.NotEqual(0, Utils.DeleteToRecylceBin(mwf));
    }

    [Fact]
    public void HardwareIdIsThisMachinesVolumeSerial()
    {
        string id = new HTLicense().HardwareID;
        Assert.Matches("^[1-9][0-9]*$", id);
        Assert.Equal(id, new HTLicense().HardwareID);
    }
}
