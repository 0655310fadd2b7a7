// Stand-in for a self-extracting archive (an SFX .exe), which the updater's server (stubs/updater) lists with Compress=Y.
// The updater (JalriTix) downloads it into the app folder and, after all downloads, starts it with "-y"; with "-y"
// it unpacks the files it carries (its embedded resources, the files in stubs/SelfExtract/files) into its own folder,
// overwriting without asking. Without "-y" it unpacks nothing.
using System;
using System.IO;
using System.Reflection;

[assembly: AssemblyFileVersion("1.0.0.1")]

static class SelfExtract
{
    static int Main(string[] args)
    {
        Assembly archive = Assembly.GetExecutingAssembly();
        if (Array.IndexOf(args, "-y") < 0)
        {
            Console.WriteLine("SelfExtract.exe -y: unpacks " + string.Join(", ", archive.GetManifestResourceNames()) + " into its own folder");
            return 1;
        }
        string folder = Path.GetDirectoryName(archive.Location);
        foreach (string name in archive.GetManifestResourceNames())
            using (Stream packed = archive.GetManifestResourceStream(name))
            using (FileStream unpacked = File.Create(Path.Combine(folder, name)))
                packed.CopyTo(unpacked);
        return 0;
    }
}
