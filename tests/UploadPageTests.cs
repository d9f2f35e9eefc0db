/*
 * Starts the example site through example/start on a free local port, uploads through its
 * Default.aspx form, and checks that an allowed file is saved under a 32-character name and
 * listed, while other types and oversized files are refused. Upload rebuilds the form from the
 * fetched page, and the finally block stops the servers whose process ids the script printed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.solletra.project.module.utility
{
    [TestClass]
    public class UploadPageTests
    {
        private static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromMinutes(2) };

        // Posts the form as a browser does: the page's hidden fields, the file and the submit button.
        private static string Upload(string url, string page, string fileName, string text)
        {
            var form = new MultipartFormDataContent();
            // Copies every hidden field whose tag has name, id and value in that order,
            // HTML-decoding each value because attribute values arrive entity-encoded.
            foreach (Match hidden in Regex.Matches(page, "<input type=\"hidden\" name=\"(\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            {
                form.Add(new StringContent(WebUtility.HtmlDecode(hidden.Groups[2].Value)), hidden.Groups[1].Value);
            }
            form.Add(new StringContent(text), "file", fileName);
            // The submit button's name and value are sent along as a browser would send them.
            form.Add(new StringContent("上传"), "upload");
            return http.PostAsync(url, form).Result.Content.ReadAsStringAsync().Result;
        }

        [TestMethod]
        public void PageSavesAnAllowedFileAndRefusesOthers()
        {
            string example = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../example"));
            // Binding to port 0 lets the system pick a free port, which is read back and released
            // for the script to use.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            var info = new ProcessStartInfo("bash", "\"" + Path.Combine(example, "start") + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["PORT"] = port.ToString();
            Process start = Process.Start(info);
            var servers = new List<int>();
            try
            {
                string line;
                // Reads the script's output up to its serving line, taking the two server process
                // ids from the line that names them.
                while ((line = start.StandardOutput.ReadLine()) != null && !line.StartsWith("serving"))
                {
                    Match pids = Regex.Match(line, @"^fastcgi-mono-server4 pid (\d+), nginx pid (\d+)$");
                    if (pids.Success)
                    {
                        servers.Add(int.Parse(pids.Groups[1].Value));
                        servers.Add(int.Parse(pids.Groups[2].Value));
                    }
                }
                Assert.AreEqual(2, servers.Count, "example/start did not start the servers");

                string url = "http://127.0.0.1:" + port + "/Default.aspx";
                string page = null;
                // Retries once a second while the site starts; the filter stops catching after 60
                // failures, so the 61st throws and fails the test.
                for (int i = 0; page == null; i++)
                {
                    try
                    {
                        page = http.GetStringAsync(url).Result;
                    }
                    catch (AggregateException) when (i < 60)
                    {
                        Thread.Sleep(1000);
                    }
                }

                string saved = Upload(url, page, "notes.txt", "hello");
                // The saved name is 32 word characters plus .txt, and the file itself is read back
                // from example/upload.
                Match name = Regex.Match(saved, @"已保存为 (\w{32}\.txt)");
                Assert.IsTrue(name.Success, saved);
                Assert.AreEqual("hello", File.ReadAllText(Path.Combine(example, "upload", name.Groups[1].Value)));
                StringAssert.Contains(saved, "<li>" + name.Groups[1].Value + " (5 B)</li>");

                StringAssert.Contains(Upload(url, page, "tool.exe", "x"), "不允许上传该类型的文件");
                StringAssert.Contains(Upload(url, page, "README", "x"), "不允许上传该类型的文件");
                // 2049 KB of ASCII text is one KB over the 2048 KB limit the page reports.
                StringAssert.Contains(Upload(url, page, "big.txt", new string('x', 2049 * 1024)), "文件不能超过 2048 KB");
            }
            finally
            {
                foreach (int pid in servers)
                {
                    // ArgumentException means that process has already exited.
                    try { Process.GetProcessById(pid).Kill(); } catch (ArgumentException) { }
                }
                // Waits up to ten seconds for the script, then kills it.
                if (!start.WaitForExit(10000))
                {
                    start.Kill();
                }
            }
        }
    }
}
