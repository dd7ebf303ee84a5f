using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ai_negoce.Tests
{
    public class RuntimeTests
    {
        static readonly string[] FichiersDuRar = { "PBCLTRT190.msi", "PB64RT190.msi" };

        /// Le téléchargement passe par le remplaçant de vendor.example, que test.sh démarre
        /// avec data/RUNTIME19.rar.
        [Fact]
        public void Le_telechargement_extrait_RUNTIME19_dans_le_dossier_runtime_et_se_ferme()
        {
            string installation = Poste.NouveauDossierInstallation();

            using (var form = new downloading_runtime(installation))
            using (var delai = new Timer { Interval = 60000 })
            {
                delai.Tick += (s, e) => { delai.Stop(); form.Close(); };
                delai.Start();
                form.ShowDialog();
                Assert.True(delai.Enabled, "la fenêtre ne s'est pas fermée d'elle-même");
            }

            foreach (string fichier in FichiersDuRar)
                Assert.True(File.Exists(Path.Combine(installation, "RUNTIME19", fichier)), fichier);
        }

        [Fact]
        public void Sous_Windows_7_l_extraction_attend_le_RAR_puis_l_extrait_et_se_ferme()
        {
            string installation = Poste.NouveauDossierInstallation();
            var form = new ExtractFileWin7(installation);
            form.Show();
            Button extraire = Poste.Controle<Button>(form, "extraireButton");

            /// sans le RAR, la fenêtre le dit et reste ouverte
            extraire.PerformClick();
            Assert.False(form.IsDisposed);
            Assert.Contains("introuvable", Poste.Controle<Label>(form, "label1").Text);

            File.Copy(Path.Combine(Poste.Binaires, "data", "RUNTIME19.rar"), Poste.Controle<Label>(form, "cheminLabel").Text);
            extraire.PerformClick();

            Assert.True(form.IsDisposed);
            foreach (string fichier in FichiersDuRar)
                Assert.True(File.Exists(Path.Combine(installation, "RUNTIME19", fichier)), fichier);
        }

        [Fact]
        public void Un_RAR_encore_verrouille_est_signale_sans_planter()
        {
            string installation = Poste.NouveauDossierInstallation();
            var form = new ExtractFileWin7(installation);
            form.Show();
            string rar = Poste.Controle<Label>(form, "cheminLabel").Text;
            File.Copy(Path.Combine(Poste.Binaires, "data", "RUNTIME19.rar"), rar);

            /// le fichier est encore ouvert, sans partage, par le navigateur qui l'écrit
            int messages;
            using (new FileStream(rar, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                messages = Poste.FermerLesMessages(Poste.Controle<Button>(form, "extraireButton").PerformClick);

            Assert.Equal(1, messages);
            Assert.True(form.IsDisposed);
        }
    }
}
