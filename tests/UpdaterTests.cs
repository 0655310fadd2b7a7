using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using JalriTix;
using Xunit;

// The updater (JalriTix) run as a user runs it (JalriTix.exe, its frmMain shown on the test's display) from a fresh
// app folder, against an HTTP server on 127.0.0.1. It can't run inside the test host: it writes to Application.StartupPath.
public class UpdaterTests : IDisposable
{
    readonly string App = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "UpdaterTests" + Guid.NewGuid().ToString("N"))).FullName;
    static readonly string VersionedFile = typeof(FactAttribute).Assembly.Location;

    public void Dispose() => Directory.Delete(App, true);

    // Serves the files on 127.0.0.1, runs the built updater from App with its config pointed there until it closes itself,
    // and returns the paths the updater asked for. RunAP is the program it starts at the end (by default none).
    List<string> RunUpdater(Dictionary<string, byte[]> serverFiles, string runAP = "NoSuchProgram.exe")
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add(url + "/");
        listener.Start();
        var requested = new List<string>();
        var serving = Task.Run(() =>
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch { return; }
                string name = context.Request.Url.AbsolutePath.TrimStart('/');
                lock (requested) requested.Add(name);
                if (serverFiles.TryGetValue(name, out byte[] data))
                {
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }
        });
        try
        {
            string built = Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
            File.Copy(Path.Combine(built, "JalriTix.exe"), Path.Combine(App, "JalriTix.exe"), true);
            string config = File.ReadAllText(Path.Combine(built, "JalriTix.exe.config"));
            config = Regex.Replace(config, "(<setting name=\"UpdateURL\"[^>]*>\\s*<value>)[^<]*", "${1}" + url);
            config = Regex.Replace(config, "(<setting name=\"RunAP\"[^>]*>\\s*<value>)[^<]*", "${1}" + runAP);
            File.WriteAllText(Path.Combine(App, "JalriTix.exe.config"), config);
            var start = new ProcessStartInfo("mono", "JalriTix.exe") { WorkingDirectory = App, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var updater = Process.Start(start))
            {
                if (!updater.WaitForExit(60000))
                    updater.Kill();
                Assert.True(updater.HasExited && updater.ExitCode == 0, "the updater did not close itself");
            }
        }
        finally
        {
            listener.Close();
            serving.Wait(5000);
        }
        return requested;
    }

    string Row(string file) =>
        file + ",APP," + FileVersionInfo.GetVersionInfo(Path.Combine(App, file)).FileVersion + "," + new FileInfo(Path.Combine(App, file)).Length;

    // The status column of the file's row in log\Download.htm.
    string Status(string file)
    {
        string htm = File.ReadAllText(Path.Combine(App, "log", "Download.htm"), Encoding.Default);
        return Regex.Match(htm, "<tr><td>" + Regex.Escape(file) + "</td>(?:<td>[^<]*</td>){7}<td>([^<]*)").Groups[1].Value;
    }

    [Fact]
    public void UpdaterDownloadsChangedFilesSkipsUpToDateOnesAndLogsEveryRow()
    {
        File.Copy(VersionedFile, Path.Combine(App, "UpToDate.dll"), true);
        string list = "Notice.txt,APP,,6\n" + Row("UpToDate.dll") + "\nMissing.dll,APP,1.0.0.1,100\nMemo.txt,APP\n";

        var requested = RunUpdater(new Dictionary<string, byte[]>
        {
            ["DownloadList.csv"] = Encoding.Default.GetBytes(list),
            ["Notice.txt"] = Encoding.Default.GetBytes("notice"),
            ["UpToDate.dll"] = File.ReadAllBytes(VersionedFile),
        });

        Assert.Equal(new[] { "DownloadList.csv", "Notice.txt", "Missing.dll" }, requested);
        Assert.Equal("notice", File.ReadAllText(Path.Combine(App, "Notice.txt")));
        Assert.False(File.Exists(Path.Combine(App, "DownloadList.csv")));
        string log = File.ReadAllText(Path.Combine(App, "log", "Download.log"), Encoding.Default);
        Assert.Contains(":Download Success:Notice.txt", log);
        Assert.Contains(":Download Fail   :Missing.dll:", log);
        Assert.Equal("成功", Status("Notice.txt"));
        Assert.Equal("版本相同,不需下載", Status("UpToDate.dll"));
        Assert.StartsWith("失敗:", Status("Missing.dll"));
        Assert.DoesNotContain("Memo.txt", File.ReadAllText(Path.Combine(App, "log", "Download.htm"), Encoding.Default));
    }

    // A Compress=Y row (stubs/SelfExtract, the stand-in self-extracting archive) is downloaded and, after the downloads,
    // started with -y: it unpacks the file it carries into its folder.
    [Fact]
    public void CompressedRowIsUnpackedAfterTheDownloads()
    {
        RunUpdater(new Dictionary<string, byte[]>
        {
            ["DownloadList.csv"] = Encoding.Default.GetBytes("SelfExtract.exe,APP,,0,Y\n"),
            ["SelfExtract.exe"] = File.ReadAllBytes(Path.Combine(ProgramFolder.Folder, "SelfExtract.exe")),
        });

        Assert.Equal("成功", Status("SelfExtract.exe"));
        Assert.True(Appears(Path.Combine(App, "Unpacked.txt")), "nothing unpacked");
    }

    // At the end the updater starts RunAP, the main program in its folder, which comes up with its own DLLs (it opens its
    // message log) and is then ended here.
    [Fact]
    public void UpdaterStartsTheMainProgramAtTheEnd()
    {
        foreach (string file in Directory.GetFiles(ProgramFolder.Folder))
            File.Copy(file, Path.Combine(App, Path.GetFileName(file)));
        Directory.CreateDirectory(Path.Combine(App, "stubdata"));
        foreach (string file in Directory.GetFiles(Path.Combine(ProgramFolder.Folder, "stubdata")))
            File.Copy(file, Path.Combine(App, "stubdata", Path.GetFileName(file)));

        RunUpdater(new Dictionary<string, byte[]> { ["DownloadList.csv"] = new byte[0] }, "Lanverel_I01.exe");

        bool started = Appears(Path.Combine(App, "Log", DateTime.Today.ToString("yyyyMMdd") + "Lanverel_Message.log"));
        foreach (Process process in Process.GetProcesses())
            try { if (File.ReadAllText("/proc/" + process.Id + "/cmdline").Contains(App)) { process.Kill(); process.WaitForExit(); } }
            catch (IOException) { }
        Assert.True(started, "the main program did not come up");
    }

    static bool Appears(string file)
    {
        for (int i = 0; i < 300 && !File.Exists(file); i++) Thread.Sleep(100);
        return File.Exists(file);
    }

    // A row downloads when its version or its size differs from the local file's, or the local file has no version
    // (a row equal in both is skipped: see above).
    [Theory]
    [InlineData("Versioned.dll", "9.9.9.9", 0)]
    [InlineData("Versioned.dll", null, 1)]
    [InlineData("Plain.txt", null, 0)]
    public void RowDownloadsWhenVersionOrSizeDiffersOrFileHasNoVersion(string file, string listVersion, int sizeDelta)
    {
        string local = Path.Combine(App, file);
        if (file.EndsWith(".dll")) File.Copy(VersionedFile, local, true);
        else File.WriteAllText(local, "plain");
        string[] row = Row(file).Split(',');
        row[2] = listVersion ?? row[2];
        row[3] = (long.Parse(row[3]) + sizeDelta).ToString();

        var requested = RunUpdater(new Dictionary<string, byte[]>
        {
            ["DownloadList.csv"] = Encoding.Default.GetBytes(string.Join(",", row) + "\n"),
            [file] = File.ReadAllBytes(local),
        });

        Assert.Contains(file, requested);
        Assert.Equal("成功", Status(file));
    }
}
