using Serilog;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace ai_negoce.WindowsInstaller
{
    /// Un paquet Windows Installer (.msi), installé en silence par msiexec.
    public class MsiPackage
    {
        readonly string package;
        readonly string installLog;
        readonly string uninstallLog;

        public MsiPackage(string package, string installLog, string uninstallLog)
        {
            this.package = package;
            this.installLog = installLog;
            this.uninstallLog = uninstallLog;
        }

        /// Installe le paquet, le journal détaillé de msiexec allant dans installLog.
        /// Un échec, code de sortie ou msiexec qui ne se lance pas, est journalisé, sans exception.
        public void Install()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(installLog));
            Log.Information("msiexec : installation de {Package}, journal {InstallLog}", package, installLog);

            try
            {
                using (Process msiexec = Process.Start(new ProcessStartInfo
                {
                    UseShellExecute = true,
                    WorkingDirectory = "C:\\Windows\\System32",
                    Verb = "runas",
                    FileName = "msiexec",
                    Arguments = "/i \"" + package + "\" /quiet /l*v \"" + installLog + "\""
                }))
                {
                    msiexec.WaitForExit();
                    Log.Information("msiexec : fin de l'installation de {Package}, code de sortie {ExitCode}", package, msiexec.ExitCode);
                }
            }
            catch (Win32Exception ex)
            {
                /// msiexec ne s'est pas lancé (introuvable, ou élévation refusée)
                Log.Error(ex, "msiexec : {Package} non installé", package);
            }
        }
    }
}
