using System;
using System.Net.Mail;
using System.Net;
using System.Windows;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data;
using System.Text;
using System.Globalization;


namespace renrivik
{
    class Program
    {
        private static void Main(string[] args)
        {
            // 768 = TLS 1.1, 3072 = TLS 1.2 (not named in the .NET 4.0 enumeration)
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls
                | (System.Net.SecurityProtocolType)768
                | (System.Net.SecurityProtocolType)3072;

            string[] cli = new String[19];
            // With no arguments, the program shows a notice and exits with code 0.
            if ((args == null || args.Length == 0))
            {
                MessageBox.Show("no parameter found to send your Email");
                Environment.Exit(0);
            }
            else
            {
                // Everything arrives as one argument split on '*', and at least 19 fields are
                // needed. Fewer fields throw IndexOutOfRangeException here, outside the try block,
                // so no error notice is shown.
                cli = args[0].Split(Convert.ToChar("*"));
            }

            string s_to = "";
            string s_cc;
            bool blnMailing = false;
            // Fields come wrapped in one delimiter character on each side, which Substring strips.
            // A field shorter than two characters throws before anything is sent.
            string dsrsrvsql = cli[15].Substring(1, cli[15].Length - 2);
            string dspasswordsql = cli[16].Substring(1, cli[16].Length - 2);
            string dscodedossier = cli[17].Substring(1, cli[17].Length - 2);
            CultureInfo CurrentCulture = new CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
            DateTime objToday = System.DateTime.Today;
            string prochainedossier = "";
            // Mailing mode needs a next-send value longer than one character once its delimiters
            // are removed. For example, "'x'" leaves "x" and is ignored.
            if (cli[18].Substring(1, cli[18].Length - 2).Length > 1)
            {
                blnMailing = true;
            }
            if (blnMailing)
            {
                prochainedossier = cli[18].Substring(1, cli[18].Length - 2);

            }
            // The database connection is opened before the send and outside the try block. If the
            // server or password is wrong, the program stops before any mail goes out.
            SqlConnection myConnection = new SqlConnection();
            { if (blnMailing == true) { myConnection = new SqlConnection("Server=" + dsrsrvsql + ";Database=soltatran;User=appuser;Password=" + dspasswordsql + ";"); myConnection.Open(); } }


            try
            {
                RegistryKey key;
                // CreateSubKey also creates the key when it is missing. Absent values then read as
                // an empty string for the texts and 0 for Port and AuthMethod.
                key = Registry.CurrentUser.CreateSubKey("Software\\TeamSybase\\pbnismtp");

                string str1 = Convert.ToString(key.GetValue("Server"));
                string str2 = Convert.ToString(key.GetValue("Userid"));
                string str3 = Convert.ToString(key.GetValue("Password"));
                int int1 = Convert.ToInt32(key.GetValue("Port"));
                int int2 = Convert.ToInt32(key.GetValue("AuthMethod"));
                key.Close();




                MailMessage Email = new MailMessage();
                string _From;
                _From = cli[13].Substring(1, cli[13].Length - 2);

                Email.IsBodyHtml = true;
                SmtpClient smp = new SmtpClient(str1);
                Email.BodyEncoding = Encoding.Default;
                smp.UseDefaultCredentials = true;
                _From = cli[7].Substring(1, cli[7].Length - 2);
                // An empty sender field falls back to the registry user id.
                if (_From.Trim().Length == 0)
                    Email.From = new MailAddress(str2);
                else
                    Email.From = new MailAddress(_From);

                _From = cli[5].Substring(1, cli[5].Length - 2);
                s_to = cli[5].Substring(1, cli[5].Length - 2);
                Email.To.Add(s_to);
                _From = cli[9].Substring(1, cli[9].Length - 2);
                s_cc = cli[9].Substring(1, cli[9].Length - 2);
                if (_From.Trim().Length != 0)
                    Email.CC.Add(s_cc);
                _From = cli[11].Substring(1, cli[11].Length - 2);
                string _Test_Email_File = cli[11].Substring(1, cli[11].Length - 2);
                if (_From.Trim().Length != 0)
                    Email.Bcc.Add(_From);
                _From = cli[4].Substring(1, cli[4].Length - 2);
                Email.Subject = _From;


                _From = cli[1].Substring(1, cli[1].Length - 2);
                Email.Body = "<h3>" + _From + "</h3></br>";
                _From = cli[2].Substring(1, cli[2].Length - 2) + "\n";

                Email.Body = Email.Body + _From + "</br>";
                _From = cli[3].Substring(1, cli[3].Length - 2);
                Email.Body = Email.Body + _From + "</br>";
                // Field 0 is the attachment path and loses only its last character, unlike the
                // other fields.
                _From = cli[0].Substring(0, cli[0].Length - 1);
                Attachment PJ = new Attachment(_From);             
         
                Email.Attachments.Add(PJ);
               
                _From = cli[8].Substring(1, cli[8].Length - 2);
                 _From = cli[12].Substring(1, cli[12].Length - 2);
                smp.Port = int1;
                smp.Credentials = new NetworkCredential(str2, str3);
                smp.EnableSsl = true;
                // Priority is High only for the exact, case-sensitive text "yes".
                if (cli[13].Substring(1, cli[13].Length - 2) != "yes")
                {
                    Email.Priority = MailPriority.Normal;
                }
                else
                {
                    Email.Priority = MailPriority.High;
                }
                smp.Send(Email);
                // The success notice appears only for an exact "yes" and only after Send returns
                // without an exception.
                if (cli[14].Substring(1, cli[14].Length - 2) == "yes")
                {
                    MessageBox.Show("E-mail envoyé à " + cli[5].Substring(1, cli[5].Length - 2) + " avec succès!", "Mail :");
                }
            }
            catch
              (Exception ex)
            {
                MessageBox.Show("Erreur d'envoi : ♣ " + ex.Message, "Mail :" + "\n" + s_to);
                // The mail was not sent: the next send date stays as it is.
                myConnection.Close();
                return;
            }

            // Reached only after a successful send: the next send date moves forward.
            if ((blnMailing == true))
            {
                SqlCommand MyCommand1;
                MyCommand1 = new SqlCommand("update Dossier set date_prochain_envoi=@prochain where code=@code", myConnection);
                // The date is passed as the raw command-line string, so SQL Server must be able to
                // convert it to the column type.
                MyCommand1.Parameters.AddWithValue("@prochain", prochainedossier);
                MyCommand1.Parameters.AddWithValue("@code", dscodedossier);
                MyCommand1.ExecuteNonQuery();
                myConnection.Close();
            }
        }
      
           
    }
}
