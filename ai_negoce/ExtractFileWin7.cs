using System;
using System.IO;
using System.Windows.Forms;

namespace ai_negoce
{
    /// Sous Windows 7/8 : extrait le RUNTIME19.rar que l'utilisateur a téléchargé lui-même.
    public partial class ExtractFileWin7 : Form
    {
        string sourcePath;

        public ExtractFileWin7(string sourcePath)
        {
            /// le dossier où downloading_runtime enregistre RUNTIME19.rar
            this.sourcePath = sourcePath.ToLower().Replace("\\negoce", "");

            InitializeComponent();
            cheminLabel.Text = this.sourcePath + "\\RUNTIME19.rar";
        }

        private void extraireButton_Click(object sender, EventArgs e)
        {
            if (!File.Exists(cheminLabel.Text))
            {
                label1.Text = "\"RUNTIME19.rar\" est introuvable. Placez-le ici :";
                return;
            }

            downloading_runtime.extract_file(sourcePath);
            this.Close();
        }
    }
}
