/*
 * Stages and runs the prerequisite installers behind a borderless progress form. The constructor
 * first makes sure the runtime folder exists, by showing a download dialog or an extraction
 * dialog. It then copies the top-level files of sourcePath into a working folder under
 * result_temp_path and points targetPath at that folder. When the form is shown, install runs each
 * installer from targetPath in turn, waiting for each to exit, ticks the matching check box, adds
 * a fixed step to the bar, and finally empties and removes targetPath. The Shown handler then
 * fills the bar to 100 and enables the closing button.
 */
using Serilog;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ai_negoce.WindowsInstaller;



namespace ai_negoce
{
    public partial class ai_negoce : Form
    {
        /// <summary>
        /// These hold copies of the constructor arguments; targetPath, fileName and destFile are
        /// later reused as working values, so after construction they no longer hold what the
        /// caller passed.
        /// </summary>
        string app_stat;
        string targetPath;
        string result_temp_path;
        string sourcePath;
        string installPath;
        string fileName;
        string destFile;
        /// <summary>
        /// Set to "true" by install once the runtime packages have been run.
        /// </summary>
        string runtime_installed;
        /// <summary>
        /// When true, install skips both .NET Framework installers and their progress steps.
        /// </summary>
        bool framework_4_exist;
        bool MVisualCpp2010_exist;
        string[] OsVersionAndBuildTab;

     
        public ai_negoce(string app_stat, string targetPath, string result_temp_path, string sourcePath, string installPath,
                                         string fileName, string destFile, string runtime_installed, bool framework_4_exist,
                                         bool MVisualCpp2010_exist, string[] OsVersionAndBuildTab, bool RuntimeFolderExist, string WindowsVersion)
        {
            
            InitializeComponent();
            percentLabel.Text = "0 %";
            msgLabel.BackColor = System.Drawing.Color.Transparent;
            percentLabel.BackColor = System.Drawing.Color.Transparent;
            endingLabel.BackColor = System.Drawing.Color.Transparent;
            endingLabel.Visible = false;
            TopMost = false;
            // Overrides the designer maximum of 10 so that Value reads directly as a percentage in
            // percentLabel.
            progressBar1.Maximum = 100;
            msgLabel.Visible = true;



            this.app_stat = app_stat;
            this.targetPath = targetPath;
            this.result_temp_path = result_temp_path;
            this.sourcePath = sourcePath;                   // PB-Runtime
            this.installPath = installPath;              // installation folder
            this.fileName = fileName;                   // file's name
            this.destFile = destFile;                    // copied files full path
            this.runtime_installed = runtime_installed;
            this.framework_4_exist = framework_4_exist;  // boolean var shows if .net framework 4 is already installed
            this.MVisualCpp2010_exist = MVisualCpp2010_exist;
            this.OsVersionAndBuildTab = OsVersionAndBuildTab;

/////////////////////////////////////////// search if the RUNTIME folder.RAR is already exists or not 
            if (RuntimeFolderExist == false && WindowsVersion.ToLower().Contains("windows7") == false && WindowsVersion.ToLower().Contains("windows8") == false)
            {
                // Shown only when the runtime folder is missing and the lowercased WindowsVersion
                // contains neither "windows7" nor "windows8". ShowDialog blocks the constructor,
                // so the copy below starts only after this dialog has closed. WindowsVersion must
                // not be null here.
                downloading_runtime win = new downloading_runtime(installPath);
                win.ShowDialog();
            }
            else if (RuntimeFolderExist == false)
            {
                // Reached when the folder is missing and the version matches "windows7" or
                // "windows8": the user is told to fetch the archive by hand, then ExtractFileWin7
                // is shown modally with installPath.
                MessageBox.Show("Vous utilisez une version de Windows inférieure à 'Windows 10' où le téléchargement automatique n'est pas activé. " +
                    "\nVous devez télécharger le 'RUNTIME19.rar' manuellement. \n Merci de votre compréhension.", "System Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                ExtractFileWin7 Runtimefolder = new ExtractFileWin7(installPath);
                Runtimefolder.ShowDialog();
            }


            // The targetPath argument is replaced: the working folder is result_temp_path with the
            // folder name appended with no separator, so result_temp_path must end in one, e.g.
            // "C:\Temp\" gives "C:\Temp\install_pb19_dep_folder".
            try
            {
                /// get a path where to copy the installer file 
                this.targetPath = result_temp_path + "install_pb19_dep_folder";
                // The file named by fileName is copied on its own first, overwriting any earlier
                // copy. A missing source file or folder raises an IOException subtype and lands in
                // the catch below.
                string sourceCopyFile = Path.Combine(sourcePath, fileName);

                this.destFile = Path.Combine(this.targetPath, fileName);

                /// create directory
                System.IO.Directory.CreateDirectory(this.targetPath);

                /// copy file into directory
                File.Copy(sourceCopyFile, this.destFile, true);

            }
            catch (IOException copyError)
            {
                // Any IOException here only shows this message; the constructor carries on to the
                // directory copy.
                MessageBox.Show("Acceder le site 'vendor.example' avec votre code et Télécharger le dossier RUNTIME19.");
                Console.WriteLine("AFTER IF sourcePath => " + copyError);
            }

            // Copies every file directly inside sourcePath, not its subfolders, into targetPath,
            // overwriting existing copies; the file copied above is copied again here.
            if (Directory.Exists(sourcePath))
            {
                ///Pass the path to run.
                string[] files = Directory.GetFiles(this.sourcePath);

                try
                {
                    // The try wraps the whole loop, so the first IOException stops the copying of
                    // the remaining files.
                    foreach (String nextfile in files)
                    {

                        this.fileName = Path.GetFileName(nextfile);

                        /// copier le fichier
                        this.destFile = System.IO.Path.Combine(this.targetPath, this.fileName);
                        System.IO.File.Copy(nextfile, this.destFile, true);
                    }
                }
                catch (IOException copyError)
                {
                    Console.WriteLine("Iterate Through a Directory Tree => " + copyError);
                }
            }
            else
            {
                MessageBox.Show("Acceder le site 'vendor.example' avec votre code et Télécharger le dossier RUNTIME19.");
                Console.WriteLine("Source path does not exist!");
                this.Close();
            }
        }

        private void ai_negoce_Load(object sender, EventArgs e)
        {

        }


       

        /// <summary>
        /// Runs once, after the form first appears; the 15 points added here plus the fixed steps
        /// of install make up the bar, and whatever is left is filled in afterwards.
        /// </summary>
        private void ai_negoce_Shown(object sender, EventArgs e)
        {
           

            ProgressBar_progress(15);
            percentLabel.Text = (15).ToString() + " %";


            

            // install runs synchronously on the UI thread, so the form does not respond until
            // every installer has exited and every sleep is over.
            install();

            /// ai-negoce progress bar shows 100 %
            ProgressBar_progress(progressBar1.Maximum - progressBar1.Value);

            // The closing button becomes usable only after install has returned.
            endingLabel.Visible = true;
            endingButton.Enabled = true;
        }


        /// <summary>
        /// Runs the steps in a fixed order: the .NET Framework packages when they are absent, the
        /// Visual C++ redistributables, the two runtime MSI packages through msiexec, the same
        /// client package through MsiPackage, and then cleanup of targetPath. Each external step
        /// waits for its process to exit before the next one starts. When the framework is already
        /// present and every step succeeds, install adds 45+10+10+10 = 75, so with the Shown
        /// handler's 15 the bar reaches 90 before it is topped up.
        /// </summary>
        public void install()
        {


            if (framework_4_exist == false)
            {
                try
                {
                    // Each installer runs only if its file was staged in targetPath. The "runas"
                    // verb with UseShellExecute asks Windows to start it elevated, which brings up
                    // the consent prompt the form text mentions.
                    if (File.Exists(targetPath + "\\ndp48-x86-x64-allos-enu.exe"))
                    {
                        Process.Start(new ProcessStartInfo
                        {
                            UseShellExecute = true,
                            WorkingDirectory = "C:\\Windows\\System32",
                            FileName = targetPath + "\\ndp48-x86-x64-allos-enu.exe",
                            Verb = "runas",
                            Arguments = " /s /v\" / qn\"",
                            WindowStyle = ProcessWindowStyle.Hidden
                        }).WaitForExit();

                        // With both framework installers present this block adds 10+10+5 = 25. The
                        // total 15+25+45+10+10+10 = 115 is shown as 100, because
                        // ProgressBar_progress clamps at Maximum.
                        ProgressBar_progress(10);
                        netFrameworkCheck.Checked = true;
                    }

                    try
                    {
                        if (File.Exists(targetPath + "\\NDP451-KB2858728-x86-x64-AllOS-ENU.exe"))
                        {
                            Process.Start(new ProcessStartInfo
                            {
                                UseShellExecute = true,
                                WorkingDirectory = "C:\\Windows\\System32",
                                FileName = targetPath + "\\NDP451-KB2858728-x86-x64-AllOS-ENU.exe",
                                Verb = "runas",
                                Arguments = " /s /v\" / qn\"",
                                WindowStyle = ProcessWindowStyle.Hidden
                            }).WaitForExit();

                            ProgressBar_progress(10);

                            netFrameworkCheck.Checked = true;
                        }
                    }
                    catch (Exception)
                    {
                        // If the second installer fails, this block adds 1 instead of 10 and still
                        // reaches the common 5-point step.
                        ProgressBar_progress(1);
                    }



                    ProgressBar_progress(5);
                }
                catch (IOException micError)
                {
                    Console.WriteLine(micError.Message);
                }
                // The one-second pause is taken even when neither framework installer was present.
                Thread.Sleep(1000);
            }

            try
            {
                // The x86 redistributable is run on every system. If it fails to start, the rest
                // of this try is skipped: the catch shows the message and adds 30 instead of 45,
                // and VisualCPPCheck stays unticked.
                ProcessStartInfo start = new ProcessStartInfo();
                start.UseShellExecute = true;
                start.WorkingDirectory = "C:\\Windows\\System32";

                Console.WriteLine(targetPath);

                start.FileName = targetPath + "\\vcredist_x86.exe";
                start.Arguments = " /s /v\" / qn\"";
                start.Verb = "runas";
                start.WindowStyle = ProcessWindowStyle.Hidden;
                Console.WriteLine(start.Arguments);
                Process.Start(start).WaitForExit();
                Thread.Sleep(1000);
                
                try
                {
                    // The x64 redistributable runs only on 64-bit Windows. Its own catch reports
                    // any failure, so the 45 points and the check mark still follow.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        ProcessStartInfo start_2 = new ProcessStartInfo();
                        start_2.UseShellExecute = true;
                        start_2.WorkingDirectory = "C:\\Windows\\System32";

                        Console.WriteLine(targetPath);

                        start_2.FileName = targetPath + "\\vcredist_x64.exe";
                        start_2.Arguments = " /s /v\" / qn\"";
                        start_2.Verb = "runas";
                        start_2.WindowStyle = ProcessWindowStyle.Hidden;
                        Console.WriteLine(start_2.Arguments);
                        Process.Start(start_2).WaitForExit();
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }




                ProgressBar_progress(45);
                VisualCPPCheck.Checked = true;
            }
            catch (Exception e)
            {


                MessageBox.Show(e.Message , "");
                ProgressBar_progress(30);
            }
            
      

            try
            {
                // msiexec /i with /quiet installs the package with no UI; the path is quoted
                // because targetPath may contain spaces. The 64-bit package follows only on a
                // 64-bit OS.
                Process.Start(new ProcessStartInfo
                {
                    UseShellExecute = true,
                    WorkingDirectory = "C:\\Windows\\System32",
                    Verb = "runas",
                    FileName = "msiexec",
                    Arguments = "/i \"" + targetPath + "\\PBCLTRT190.msi\" /quiet"
                }).WaitForExit();

                if(Environment.Is64BitOperatingSystem == true)
                {

                    Process.Start(new ProcessStartInfo
                    {
                        UseShellExecute = true,
                        WorkingDirectory = "C:\\Windows\\System32",
                        Verb = "runas",
                        FileName = "msiexec",
                        Arguments = "/i \"" + targetPath + "\\PB64RT190.msi\" /quiet"
                    }).WaitForExit();
                }
              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // The check box and flag are set whatever happened above, since the catch only shows
            // the message.
            pbRuntimeCheck.Checked = true;
            runtime_installed = "true";
            Thread.Sleep(1000);

            ProgressBar_progress(10);

            Thread.Sleep(1000);

            // Replaces the global Serilog logger with one that writes every level to the console.
            Log.Logger = new LoggerConfiguration()
               .MinimumLevel.Verbose()
               .WriteTo.Console()
               .CreateLogger();

            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;  
            string root = Path.GetDirectoryName(location);

            Log.Information("preparing to Install program");

            // Path.Combine drops root when targetPath is absolute, so the package path then comes
            // from targetPath alone. The two log paths stay under the executable's folder.
            var installer = new MsiPackage(
                Path.Combine(root, targetPath, "PBCLTRT190.msi"),
                Path.Combine(root, "install-logs", "install.log"),
                Path.Combine(root, "uninstall-logs", "unintall.log"));

            Log.Information("Installing program");
            installer.Install();

            pbRuntimeCheck.Checked = true;
            runtime_installed = "true";
            Thread.Sleep(1000);

            ProgressBar_progress(10);
            
            /// On doit supprimer tous les fichiers du targetPath (temp folder)

            Thread.Sleep(1000);

            // Each file of targetPath is deleted in turn; a failed delete is reported and the loop
            // moves on. The 10 points are added even if some files remain.
            if (Directory.Exists(targetPath))
            {
                string[] files = Directory.GetFiles(this.targetPath);

                foreach (String nextfile in files)
                {

                    fileName = System.IO.Path.GetFileName(nextfile);

                    /// supprimer le fichier 
                    destFile = System.IO.Path.Combine(targetPath, fileName);

                    FileInfo fi = new FileInfo(destFile);

                    try
                    {
                        fi.Delete();
                    }
                    catch (IOException oException)
                    {
                        Console.WriteLine(oException.Message);
                        MessageBox.Show("deleting files ... " + oException.Message, "");
                    }

                }
                ProgressBar_progress(10);
            }


            try
            {
                // Directory.Delete without the recursive flag succeeds only on an empty folder. A
                // leftover file, or a missing folder (DirectoryNotFoundException derives from
                // IOException), ends in the catch with a message.
                Directory.Delete(targetPath);

            }
            catch (IOException odException)
            {
                Console.WriteLine(odException.Message);
                MessageBox.Show("deleting folder ... " + odException.Message, "");
            }

        }

        /// <summary>
        /// Adds step to the bar, clamps the result at Maximum and mirrors the value in
        /// percentLabel; with Maximum 100, a value of 90 plus 15 shows "100 %".
        /// </summary>
        public void ProgressBar_progress(int step)
        { 
            progressBar1.Value = Math.Min(progressBar1.Maximum, progressBar1.Value + step);
            percentLabel.Text = progressBar1.Value.ToString() + " %";
        }




        /// <summary>
        /// Closes the form.
        /// </summary>
        private void endingButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
