/*
 * Sends one HTML e-mail with a file attached, built from positional tokens of a single
 * '*'-separated command-line argument, using SMTP settings read from the current user's registry.
 * Lower tokens supply the attachment path, body lines, subject, addresses and yes/no flags; tokens
 * 15 to 17 give a SQL server, a password and a record code; token 18 gives a next send date. When
 * token 18 holds more than one character, a database connection opens before sending, and the
 * record's next send date is updated only after a successful send. Errors inside the try block
 * show a dialog and skip that update.
 */
using System;
using System.Net.Mail;
using System.Net;
using System.Windows;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data;
using System.Text;


namespace renrivik
{
    class Program
    {
        private static void Main(string[] args)
        {
            // TLS 1.0, 1.1 and 1.2
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls
                | System.Net.SecurityProtocolType.Tls11
                | System.Net.SecurityProtocolType.Tls12;

            // The argument must split into at least 19 tokens, or the indexing below throws
            // IndexOutOfRangeException outside any handler.
            string[] cli = new String[19];
            if (args == null || args.Length == 0)
            {
                MessageBox.Show("no parameter found to send your Email");
                Environment.Exit(0);
            }
            else
            {
                cli = args[0].Split('*');
            }

            string s_to = "";
            string s_cc;
            bool blnMailing = false;
            // Each token has one wrapping character stripped from both ends, so a 5-character
            // token such as xabcx becomes abc; a token shorter than 2 characters makes Substring
            // throw.
            string dsrsrvsql = cli[15].Substring(1, cli[15].Length - 2);
            string dspasswordsql = cli[16].Substring(1, cli[16].Length - 2);
            string dscodedossier = cli[17].Substring(1, cli[17].Length - 2);
            string prochainedossier = "";
            // A stripped token of one character or none, such as xax giving "a", leaves mailing
            // mode off.
            if (cli[18].Substring(1, cli[18].Length - 2).Length > 1)
            {
                blnMailing = true;
            }
            if (blnMailing)
            {
                prochainedossier = cli[18].Substring(1, cli[18].Length - 2);

            }
            // Creating an unopened connection lets the catch block call Close in every case, which
            // does not throw on a connection that was never opened.
            SqlConnection myConnection = new SqlConnection();
            if (blnMailing)
            {
                myConnection = new SqlConnection("Server=" + dsrsrvsql + ";Database=soltatran;User=appuser;Password=" + dspasswordsql + ";");
                myConnection.Open();
            }


            try
            {
                RegistryKey key;
                // CreateSubKey creates the key when it is absent; missing values then read as an
                // empty string or 0.
                key = Registry.CurrentUser.CreateSubKey("Software\\TeamSybase\\pbnismtp");

                string server = Convert.ToString(key.GetValue("Server"));
                string userid = Convert.ToString(key.GetValue("Userid"));
                string password = Convert.ToString(key.GetValue("Password"));
                int port = Convert.ToInt32(key.GetValue("Port"));
                int authMethod = Convert.ToInt32(key.GetValue("AuthMethod"));
                key.Close();




                MailMessage Email = new MailMessage();
                string field;
                field = cli[13].Substring(1, cli[13].Length - 2);

                Email.IsBodyHtml = true;
                SmtpClient smtp = new SmtpClient(server);
                Email.BodyEncoding = Encoding.Default;
                // The explicit credentials assigned further down replace these defaults before
                // sending.
                smtp.UseDefaultCredentials = true;
                field = cli[7].Substring(1, cli[7].Length - 2);
                // A blank sender token falls back to the registry user id as the From address.
                if (field.Trim().Length == 0)
                    Email.From = new MailAddress(userid);
                else
                    Email.From = new MailAddress(field);

                s_to = cli[5].Substring(1, cli[5].Length - 2);
                Email.To.Add(s_to);
                field = cli[9].Substring(1, cli[9].Length - 2);
                s_cc = cli[9].Substring(1, cli[9].Length - 2);
                if (field.Trim().Length != 0)
                    Email.CC.Add(s_cc);
                field = cli[11].Substring(1, cli[11].Length - 2);
                if (field.Trim().Length != 0)
                    Email.Bcc.Add(field);
                field = cli[4].Substring(1, cli[4].Length - 2);
                Email.Subject = field;


                field = cli[1].Substring(1, cli[1].Length - 2);
                // Token texts are inserted into the HTML body without encoding.
                Email.Body = "<h3>" + field + "</h3></br>";
                field = cli[2].Substring(1, cli[2].Length - 2) + "\n";

                Email.Body = Email.Body + field + "</br>";
                field = cli[3].Substring(1, cli[3].Length - 2);
                Email.Body = Email.Body + field + "</br>";
                // Only the trailing character is stripped from the attachment path; a missing file
                // throws here and is caught below.
                field = cli[0].Substring(0, cli[0].Length - 1);
                Attachment PJ = new Attachment(field);             
         
                Email.Attachments.Add(PJ);
               
                field = cli[8].Substring(1, cli[8].Length - 2);
                field = cli[12].Substring(1, cli[12].Length - 2);
                smtp.Port = port;
                smtp.Credentials = new NetworkCredential(userid, password);
                smtp.EnableSsl = true;
                // Only the exact stripped text "yes" sets high priority.
                if (cli[13].Substring(1, cli[13].Length - 2) != "yes")
                {
                    Email.Priority = MailPriority.Normal;
                }
                else
                {
                    Email.Priority = MailPriority.High;
                }
                smtp.Send(Email);
                // The success dialog appears only when requested by token 14.
                if (cli[14].Substring(1, cli[14].Length - 2) == "yes")
                {
                    MessageBox.Show("E-mail envoyé à " + cli[5].Substring(1, cli[5].Length - 2) + " avec succès!", "Mail :");
                }
            }
            catch (Exception ex)
            {
                // The dialog caption carries the recipient list so the failed address is visible.
                MessageBox.Show("Erreur d'envoi : ♣ " + ex.Message, "Mail :" + "\n" + s_to);
                // The mail was not sent: the next send date stays as it is.
                myConnection.Close();
                return;
            }

            // Reached only after a successful send: the next send date moves forward.
            if (blnMailing)
            {
                SqlCommand MyCommand1;
                // The parameters pass the stripped date and code tokens as strings, leaving any
                // date conversion to the server.
                MyCommand1 = new SqlCommand("update Dossier set date_prochain_envoi=@prochain where code=@code", myConnection);
                MyCommand1.Parameters.AddWithValue("@prochain", prochainedossier);
                MyCommand1.Parameters.AddWithValue("@code", dscodedossier);
                MyCommand1.ExecuteNonQuery();
                myConnection.Close();
            }
        }
      
           
    }
}
