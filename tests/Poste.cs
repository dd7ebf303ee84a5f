using System;
using System.Collections.Generic;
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

        /// Lance action en fermant chaque boîte de message qu'elle ouvre ; rend leur nombre.
        public static int FermerLesMessages(Action action)
        {
            var messages = new HashSet<Form>();
            using (var minuterie = new Timer { Interval = 100 })
            {
                minuterie.Tick += (s, e) =>
                {
                    foreach (Form message in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        if (messages.Add(message))
                            message.Close();
                };
                minuterie.Start();
                action();
            }
            return messages.Count;
        }

        public static T Controle<T>(Form form, string nom) where T : Control
        {
            return (T)form.Controls.Find(nom, true).Single();
        }
    }
}
