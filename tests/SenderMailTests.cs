/*
 * Runs SenderMail.Send against a local Python SMTP stub, then checks that the message the stub
 * saved has the recipient from the settings file and the search count in it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Search_Lannorio_System.Tests
{
    public class SenderMailTests
    {
        public SenderMailTests()
        {
            // SenderMail reads the recipient once, when the type is first used.
            File.WriteAllText(Path.Combine(DataFolder.Create(Path.Combine("settings", "email")), "email.txt"), "recipient@mail.example");
        }

        [Fact]
        public void SendMailsTheNumberFoundToTheRecipient()
        {
            // Port 0 makes the system pick a free port; the listener is stopped so that the stub
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "smtp_server.py");
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"\"{stub}\" {port} \"{folder}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            try
            {
                // Reading one line blocks until the stub prints, so the mail is not sent before
                // the server is up.
                server.StandardOutput.ReadLine();
                Properties.Settings.Default.SmtpHost = "127.0.0.1";
                Properties.Settings.Default.SmtpPort = port;
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
                // This 7 is the number expected in the mail body below.
                SearchCounter.counter = 7;

                SenderMail.Send();

                string message = Path.Combine(folder, "message1.txt");
                // Polls every 100 ms, up to 300 times (30 seconds), for the stub to write its
                // first message.
                for (int i = 0; i < 300 && !File.Exists(message); i++)
                {
                    Thread.Sleep(100);
                }
                string text = File.ReadAllText(message);
                Assert.Contains("To: recipient@mail.example\n", text);
                Assert.Contains("Було знайдено 7 банкрутств!", text);
            }
            finally
            {
                // Runs even when an assertion fails, so the stub process and its folder do not
                // outlive the test.
                server.Kill();
                Directory.Delete(folder, true);
            }
        }
    }
}
