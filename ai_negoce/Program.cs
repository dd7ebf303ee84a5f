using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;

namespace ai_negoce
{
    static class Program
    {
        /// Point d'entrée de l'installeur.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ai_negoce form = creer_formulaire(Application.StartupPath);

            /// le formulaire s'est fermé dans son constructeur : le dossier RUNTIME19 manque toujours
            if (!form.IsDisposed)
                Application.Run(form);
        }

        /// Crée le formulaire de l'installeur pour le dossier d'installation installPath,
        /// avec ce que le registre dit de la machine.
        internal static ai_negoce creer_formulaire(string installPath)
        {
            /// le dossier où downloading_runtime extrait RUNTIME19.rar
            string sourcePath = installPath.ToLower().Replace("\\negoce", "") + "\\RUNTIME19";

            bool framework_4_exist = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full") != null;
            bool MVisualCpp2010_exist = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\VisualStudio\\10.0\\VC\\VCRedist\\x86") != null;
            string WindowsVersion = Convert.ToString(Registry.GetValue(
                "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "ProductName", "")).Replace(" ", "");
            string[] OsVersionAndBuildTab = Environment.OSVersion.Version.ToString().Split('.');

            return new ai_negoce("", "", Path.GetTempPath(), sourcePath, installPath, "PBCLTRT190.msi", "", "false",
                framework_4_exist, MVisualCpp2010_exist, OsVersionAndBuildTab, Directory.Exists(sourcePath), WindowsVersion);
        }
    }
}
