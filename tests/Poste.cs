using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ai_negoce.Tests
{
    /// Ce que le poste fournit à l'installeur : un dossier d'installation, le dossier de Windows,
    /// msiexec sur le PATH et le journal des appels des remplaçants.
    static class Poste
    {
        public static readonly string Binaires = AppDomain.CurrentDomain.BaseDirectory;

        /// le dossier temporaire où l'installeur copie le runtime
        public static readonly string DossierTemporaire = Path.GetTempPath() + "install_pb19_dep_folder";

        static Poste()
        {
            /// Mono lance les programmes dans C:\Windows\System32, relatif au dossier courant
            Directory.CreateDirectory("C:/Windows/System32");
            string depot = Binaires;
            while (!File.Exists(Path.Combine(depot, "stubs", "msiexec", "msiexec")))
                depot = Path.GetDirectoryName(depot.TrimEnd('/'));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(depot, "stubs", "msiexec") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// Un dossier d'installation vide, et un journal des appels neuf.
        public static string NouveauDossierInstallation()
        {
            string dossier = Path.Combine(Path.GetTempPath(), "ai_negoce_tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(dossier);
            Environment.SetEnvironmentVariable("JOURNAL_APPELS", Path.Combine(dossier, "appels.log"));
            return dossier;
        }

        public static string[] Appels(string installation)
        {
            string journal = Path.Combine(installation, "appels.log");
            return File.Exists(journal) ? File.ReadAllLines(journal) : new string[0];
        }

        public static T Controle<T>(Form form, string nom) where T : Control
        {
            return (T)form.Controls.Find(nom, true).Single();
        }
    }
}
