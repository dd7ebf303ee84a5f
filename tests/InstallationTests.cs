using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ai_negoce.Tests
{
    public class InstallationTests
    {
        const string CleFramework4 = "SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full";

        static readonly string[] Setups = { "ndp48-x86-x64-allos-enu.exe", "NDP451-KB2858728-x86-x64-AllOS-ENU.exe", "vcredist_x86.exe", "vcredist_x64.exe" };

        /// Un dossier d'installation dont le dossier RUNTIME19 tient les programmes d'installation et les deux paquets.
        static string InstallationAvecRuntime()
        {
            string installation = Poste.NouveauDossierInstallation();
            string runtime = Directory.CreateDirectory(Path.Combine(installation, "RUNTIME19")).FullName;
            foreach (string setup in Setups)
                File.Copy(Path.Combine(Poste.Binaires, "setup.exe"), Path.Combine(runtime, setup));
            File.WriteAllText(Path.Combine(runtime, "PBCLTRT190.msi"), "client");
            File.WriteAllText(Path.Combine(runtime, "PB64RT190.msi"), "64 bits");
            return installation;
        }

        /// Lance le formulaire comme le démarrage ; une fois l'installation finie (Shown),
        /// relève son état puis clique sur "Terminer". Les boîtes de message sont fermées et comptées.
        static (bool[] coches, int barre, bool terminer, bool ferme, int messages) Installer(string installation)
        {
            ai_negoce form = Program.creer_formulaire(installation);
            var etat = (coches: new bool[0], barre: 0, terminer: false, ferme: false, messages: 0);
            form.Shown += (s, e) =>
            {
                etat.coches = new[] { "netFrameworkCheck", "VisualCPPCheck", "pbRuntimeCheck" }
                    .Select(nom => Poste.Controle<CheckBox>(form, nom).Checked).ToArray();
                etat.barre = Poste.Controle<ProgressBar>(form, "progressBar1").Value;
                Button terminer = Poste.Controle<Button>(form, "endingButton");
                etat.terminer = terminer.Enabled;
                form.BeginInvoke((MethodInvoker)terminer.PerformClick);
            };
            etat.messages = Poste.FermerLesMessages(() => Application.Run(form));
            etat.ferme = form.IsDisposed;
            return etat;
        }

        [Fact]
        public void Le_formulaire_copie_le_dossier_runtime_dans_le_dossier_temporaire()
        {
            string installation = InstallationAvecRuntime();

            using (Program.creer_formulaire(installation))
            {
                foreach (string fichier in Directory.GetFiles(Path.Combine(installation, "RUNTIME19")))
                    Assert.Equal(File.ReadAllBytes(fichier), File.ReadAllBytes(Path.Combine(Poste.DossierTemporaire, Path.GetFileName(fichier))));
            }
            Directory.Delete(Poste.DossierTemporaire, true);
        }

        [Fact]
        public void L_installation_lance_les_setups_et_msiexec_puis_nettoie()
        {
            Registry.LocalMachine.DeleteSubKeyTree(CleFramework4, false);
            string installation = InstallationAvecRuntime();
            /// le journal de msiexec va à côté de l'assemblage de l'installeur
            string journalMsi = Path.Combine(Path.GetDirectoryName(typeof(ai_negoce).Assembly.Location), "install-logs", "install.log");
            File.Delete(journalMsi);

            var etat = Installer(installation);

            string t = Poste.DossierTemporaire;
            Assert.Equal(new[]
            {
                "ndp48-x86-x64-allos-enu.exe /s /v / qn",
                "NDP451-KB2858728-x86-x64-AllOS-ENU.exe /s /v / qn",
                "vcredist_x86.exe /s /v / qn",
                "vcredist_x64.exe /s /v / qn",
                "msiexec /i " + t + "\\PBCLTRT190.msi /quiet",
                "msiexec /i " + t + "\\PB64RT190.msi /quiet",
                "msiexec /i " + t + "/PBCLTRT190.msi /quiet /l*v " + journalMsi,
            }, Poste.Appels(installation));
            Assert.Equal(new[] { true, true, true }, etat.coches);
            Assert.Equal(0, etat.messages);
            Assert.Equal(100, etat.barre);
            Assert.True(etat.terminer);
            Assert.True(etat.ferme);
            Assert.False(Directory.Exists(t));
            Assert.True(File.Exists(journalMsi));
        }

        [Fact]
        public void Sans_vcredist_x86_ni_msiexec_l_installation_le_dit_et_va_jusqu_au_bout()
        {
            string installation = InstallationAvecRuntime();
            File.Delete(Path.Combine(installation, "RUNTIME19", "vcredist_x86.exe"));
            string chemin = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", string.Join(":", chemin.Split(':').Where(dossier => !dossier.EndsWith("msiexec"))));
            try
            {
                var etat = Installer(installation);

                /// un message pour vcredist_x86, un pour les paquets MSI
                Assert.Equal(2, etat.messages);
                Assert.False(etat.coches[1]);
                Assert.True(etat.terminer);
                Assert.False(Directory.Exists(Poste.DossierTemporaire));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", chemin);
            }
        }

        [Fact]
        public void Avec_le_framework_4_deja_installe_aucun_setup_du_framework_ne_tourne()
        {
            Registry.LocalMachine.CreateSubKey(CleFramework4).Close();
            try
            {
                string installation = InstallationAvecRuntime();

                var etat = Installer(installation);

                Assert.DoesNotContain(Poste.Appels(installation), appel => appel.ToLower().StartsWith("ndp"));
                Assert.Contains("vcredist_x86.exe /s /v / qn", Poste.Appels(installation));
                Assert.Equal(new[] { false, true, true }, etat.coches);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(CleFramework4, false);
            }
        }
    }
}
