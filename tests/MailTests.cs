/*
 * Sends one mail through Mail.SendMail to a local netDumbster SMTP server, then checks the
 * recipients, sender name, subject and HTML body of what arrived.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using netDumbster.smtp;

namespace com.solletra.project.module.utility
{
    [TestClass]
    public class MailTests
    {
        /// <summary>
        /// Static and capture-free, since AppDomain.DoCallBack runs it inside another app domain.
        /// </summary>
        private static void SendMail()
        {
            new Mail().SendMail("127.0.0.1", "sender@example.com", "secret",
                "a@example.com,b@example.com", "项目申报系统", "申报提醒", "<p>您的项目已提交</p>");
        }

        [TestMethod]
        public void MailReachesTheSmtpServer()
        {
            using (SimpleSmtpServer server = netDumbster.smtp.Configuration.Configure()
                .WithAddress(System.Net.IPAddress.Loopback).WithRandomPort().Build())
            {
                // The test assembly's config with the server's port; Mono's ConfigurationManager
                // does not reread a changed file, so the mail is sent from an app domain that reads it.
                string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail.config");
                // The replace changes the port only if the config holds exactly port="25";
                // otherwise the mail goes to the configured port and the count below fails.
                File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                    .Replace("port=\"25\"", "port=\"" + server.Configuration.Port + "\""));
                AppDomain domain = AppDomain.CreateDomain("mail", null, new AppDomainSetup
                {
                    ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                    ConfigurationFile = config
                });
                try
                {
                    domain.DoCallBack(SendMail);
                }
                finally
                {
                    // Unloading in finally releases the domain even when sending throws.
                    AppDomain.Unload(domain);
                }

                // Exactly one message, so SendMail sends a single mail to all recipients.
                Assert.AreEqual(1, server.ReceivedEmailCount);
                SmtpMessage received = server.ReceivedEmail[0];
                // The comma-separated recipient string becomes two separate To addresses.
                CollectionAssert.AreEquivalent(new[] { "a@example.com", "b@example.com" }, received.ToAddresses.Select(a => a.Address).ToArray());
                // The raw message is parsed with MimeKit so that encoded headers and body come
                // back as plain text for comparison.
                MimeMessage message = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(received.Data)));
                Assert.AreEqual("项目申报系统", message.From.Mailboxes.Single().Name);
                Assert.AreEqual("sender@example.com", message.From.Mailboxes.Single().Address);
                Assert.AreEqual("申报提醒", message.Subject);
                Assert.AreEqual("<p>您的项目已提交</p>", message.HtmlBody);
            }
        }
    }
}
