/*
 * Downloads the runtime archive into a folder derived from the given path, then extracts it. The
 * constructor computes that folder, and Load starts an asynchronous download. The progress handler
 * updates the size label and the bar. After a successful completion, extract_file unpacks the
 * archive into a subfolder and the form closes itself.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Threading;

namespace ai_negoce
{
    public partial class downloading_runtime : Form
    {
        string sourcePath;

        /// <summary>
        /// The whole path is lowercased and every "\negoce" part is removed, e.g. "C:\Apps\Negoce"
        /// becomes "c:\apps"; the archive is saved and extracted there.
        /// </summary>
        public downloading_runtime(string sourcePath)
        {
            ///   * on cas ou le raccourci n'est pas valide
            /// ce potentiel problmème est résolue
            ///  Soucis est réglé par une simple assurance
            this.sourcePath = sourcePath.ToLower().Replace("\\negoce", "");

            InitializeComponent();
        }

        private void downloading_runtime_Load(object sender, EventArgs e)
        {
            start_Downloading();
        }

        private  void start_Downloading()
        {
            // TLS 1.2 is set before the request; ServicePointManager settings apply to every later
            // connection in the process.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            using (WebClient wc = new WebClient())
            {
                wc.DownloadProgressChanged += wc_DownloadProgressChanged;
                wc.DownloadFileCompleted += wc_DownloadFileCompleted;
                // DownloadFileAsync returns at once; the download then reports through the two
                // handlers attached above.
                wc.DownloadFileAsync(
                // Param1 = Link of file
                       new System.Uri("https://vendor.example/wp-content/uploads/2021/11/RUNTIME19.rar"),
                       // Param2 = Path to save
                                    sourcePath +  "\\RUNTIME19.rar"
                                   );
              
            }


        }

        private  void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {

            // TotalBytesToReceive is in bytes and is shown in mebibytes with one decimal, e.g.
            // 52,428,800 bytes gives "50.0Mb".
            this.sizeOfFile.Text = ((e.TotalBytesToReceive / (1024F * 1024F))
                .ToString("F1")) + "Mb";

            this.progressBarPlus1.Value =  e.ProgressPercentage;


        }

        /// Le fichier est entièrement écrit et fermé : on l'extrait, sauf si le téléchargement a échoué.
        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // If the download failed, nothing is extracted and the form stays open.
            if (e.Error == null)
            {
                extract_file(sourcePath);
                this.Close();
            }
        }
        /// Extrait RUNTIME19.rar du dossier sourcePath dans son sous-dossier RUNTIME19.
        internal static void extract_file(string sourcePath)
        {
            Thread.Sleep(1000);
            try
            {
                using (var archive = NUnrar.Archive.RarArchive.Open(sourcePath + "\\RUNTIME19.rar"))
                {
                    var outputFolder = sourcePath + "\\RUNTIME19\\";

                    if (!(System.IO.Directory.Exists(outputFolder)))
                    {
                        System.IO.Directory.CreateDirectory(outputFolder);

                    }

                    // Each entry is written under its bare file name, so entries with the same
                    // name in different archive folders overwrite one another. A failing entry is
                    // reported and the loop goes on.
                    foreach (var entry in archive.Entries)
                    {

                        try
                        {
                            var fileName = System.IO.Path.GetFileName(entry.FilePath);
                            entry.WriteToFile(outputFolder + fileName, NUnrar.Common.ExtractOptions.Overwrite | NUnrar.Common.ExtractOptions.ExtractFullPath);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("extract_file : " + ex.Message);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                /// RUNTIME19.rar introuvable, verrouillé ou illisible
                MessageBox.Show("extract_file : " + ex.Message);
            }
        }




    }
}
