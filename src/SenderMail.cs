/*
 * Emails a one-line report with the debtor count over SMTP with SSL, using host and port from the
 * user settings. The recipient is read from data\settings\email\email.txt when the class's static
 * fields initialize. Send is async void, so callers cannot await it or see its errors, and any
 * send failure is swallowed.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Search_Lannorio_System
{
    static class SenderMail
    {
        static MailAddress fromAddress = new MailAddress("reports@mail.example", "Звіт з пошуку інформації про банкрутсва");

        static MailAddress toAddress = new MailAddress(File.ReadAllText(Path.GetDirectoryName(Application.ExecutablePath) + "\\data\\settings\\email\\email.txt"), "To Recipient");
        static string fromPassword = "YOUR_APP_PASSWORD";
        static string subject = "Звіт з пошуку інформації про банкрутсва";

        public static async void Send()
        {
            await Task.Run(() =>
            {
                // UC_Search calls this once the run has ended, with every debtor already
                // counted; the report goes out ten seconds later.
                Thread.Sleep(10000);
                try
                {
                    // SearchCounter.counter is read here, after the ten-second delay, so hits
                    // counted during the wait are included.
                    using (var smtp = new SmtpClient
                    {
                        Host = Properties.Settings.Default.SmtpHost,
                        Port = Properties.Settings.Default.SmtpPort,
                        EnableSsl = true,
                        DeliveryMethod = SmtpDeliveryMethod.Network,
                        UseDefaultCredentials = false,
                        Credentials = new NetworkCredential(fromAddress.Address, fromPassword)
                    })
                    using (var message = new MailMessage(fromAddress, toAddress)
                    {
                        Subject = subject,
                        Body= $"Було знайдено {SearchCounter.counter} банкрутств!"
                    })
                    {
                        smtp.Send(message);
                    }
                }
                catch
                {

                }
            });
        }
    }
}
