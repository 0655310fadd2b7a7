using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: ProgramFolder.StartsClean]

// The programs' own code reads and writes beside the program (Application.StartupPath). Inside the test host that is the
// SDK's folder, so a test body that runs the programs' code runs in a child process started from the tests' build folder:
// `ProgramFolder.Run(() => { ... })` with a lambda that captures nothing; it fails with the child's output if the body throws.
public static class ProgramFolder
{
    // Each test starts with none of the files the programs write beside themselves (settings, layouts, logs).
    public class StartsCleanAttribute : Xunit.Sdk.BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            string folder = Folder;
            foreach (string name in new[] { "Log", "Logs", "Export" })
                if (Directory.Exists(Path.Combine(folder, name))) Directory.Delete(Path.Combine(folder, name), true);
            foreach (string pattern in new[] { "*.xml", "*.txt", "*.evtavik" })
                foreach (string file in Directory.GetFiles(folder, pattern)) File.Delete(file);
        }
    }

    public static string Folder => Path.GetDirectoryName(new Uri(typeof(ProgramFolder).Assembly.CodeBase).LocalPath); // not the shadow copy

    public static void Run(Action body)
    {
        MethodInfo m = body.Method;
        Assert.True(body.Target == null || body.Target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Length == 0, "the body must capture nothing");
        string exe = new Uri(typeof(ProgramFolder).Assembly.CodeBase).LocalPath;
        var start = new ProcessStartInfo("mono", $"--debug \"{exe}\" \"{m.DeclaringType.AssemblyQualifiedName}\" \"{m.Name}\"")
        {
            WorkingDirectory = Path.GetDirectoryName(exe), UseShellExecute = false,
            RedirectStandardOutput = true, RedirectStandardError = true
        };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process child = Process.Start(start))
        {
            var output = child.StandardOutput.ReadToEndAsync();
            var error = child.StandardError.ReadToEndAsync();
            if (!child.WaitForExit(180000)) { child.Kill(); Assert.Fail("timed out\n" + output.Result + error.Result); }
            child.WaitForExit();
            Assert.True(child.ExitCode == 0, output.Result + error.Result);
        }
    }

    // The child: runs one body and exits, whatever timers or windows are left.
    static int Main(string[] args)
    {
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        try
        {
            Type type = Type.GetType(args[0], true);
            MethodInfo m = type.GetMethod(args[1], BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            m.Invoke(m.IsStatic ? null : Activator.CreateInstance(type, true), null);
            Console.Out.Flush();
            Environment.Exit(0);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine((e as TargetInvocationException)?.InnerException ?? e);
            Environment.Exit(1);
        }
        return 1;
    }
}
