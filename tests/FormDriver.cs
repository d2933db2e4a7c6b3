/*
 * Runs ConvertForm inside a test as Program starts it, on a ZIP mailbox written to a random temp
 * folder. Open or OpenFile must come first, since Get, Convert and Dispose use the form it
 * creates. A 20 ms timer closes every other window and records message box texts. Convert pumps
 * messages until the export thread ends or 60 seconds pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PST_Mailbox_Convertor.Tests
{
    // Drives ConvertForm as Program joins it: on an archive the test makes, dismissing each message box it shows.
    class FormDriver : IDisposable
    {
        /// <summary>
        /// Holds mail.pst and the out folder; the random name gives each driver an empty start.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly List<string> Boxes = new List<string>();
        public ConvertForm Form;
        /// <summary>
        /// A WinForms timer ticks on the UI thread, also while a modal message box runs its own
        /// loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
        /// <summary>
        /// A box still waiting for its queued Close can be seen again on a later tick; this set
        /// keeps it from being recorded twice.
        /// </summary>
        private readonly HashSet<Form> dismissed = new HashSet<Form>();

        public string Output
        {
            get { return Path.Combine(Folder, "out"); }
        }

        public static string Eml(string subject, string body, params string[] attachments)
        {
            StringBuilder eml = new StringBuilder();
            eml.Append("From: Alice <alice@example.com>\r\nTo: Bob <bob@example.com>\r\nCc: Carol <carol@example.com>\r\n");
            eml.Append("Subject: " + subject + "\r\nDate: Mon, 02 Mar 2026 09:15:00 +0000\r\nMIME-Version: 1.0\r\n");
            // The HTML part is the body, and each name adds a text/plain attachment whose content
            // is "content of" followed by that name.
            eml.Append("Content-Type: multipart/mixed; boundary=b\r\n\r\n--b\r\nContent-Type: text/html\r\n\r\n<p>" + body + "</p>\r\n");
            foreach (string name in attachments)
            {
                eml.Append("--b\r\nContent-Type: text/plain\r\nContent-Disposition: attachment; filename=" + name + "\r\n\r\ncontent of " + name + "\r\n");
            }
            return eml.Append("--b--\r\n").ToString();
        }

        // Entries: a name ending in "/" is a folder of its own; other names are messages.
        public void Open(params KeyValuePair<string, string>[] entries)
        {
            Directory.CreateDirectory(Output);
            string pst = Path.Combine(Folder, "mail.pst");
            using (ZipArchive zip = new ZipArchive(File.Create(pst), ZipArchiveMode.Create))
            {
                foreach (KeyValuePair<string, string> entry in entries)
                {
                    using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry.Key).Open()))
                    {
                        writer.Write(entry.Value);
                    }
                }
            }
            OpenFile(pst);
        }

        public void OpenFile(string pst)
        {
            timer.Tick += delegate { DismissBoxes(); };
            timer.Start();
            // The same static path Main sets before it runs the form.
            Program.MyPstFile = pst;
            Form = new ConvertForm();
            Form.Show();
        }

        // Closes every window but the form, keeping the text of each message box.
        private void DismissBoxes()
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
            {
                if (dismissed.Add(box))
                {
                    // Reads the box's private msgbox_text field; a window without that field is
                    // closed but not recorded.
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Boxes.Add((string)text.GetValue(box));
                    }
                    box.BeginInvoke(new MethodInvoker(box.Close));
                }
            }
        }

        public T Get<T>(string name) where T : Control
        {
            // Searches nested controls; Single throws unless exactly one control has the name.
            return (T)Form.Controls.Find(name, true).Single();
        }

        // Clicks Convert Now and pumps the window until the export's thread has ended.
        public void Convert()
        {
            Get<Button>("btnConvertNow").PerformClick();
            // Read after the click; when it is null the wait loop ends at once.
            Thread worker = (Thread)typeof(ConvertForm).GetField("exportThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
            DateTime end = DateTime.Now.AddSeconds(60);
            while (worker != null && worker.IsAlive && DateTime.Now < end)
            {
                // Lets timer ticks and the form's messages run while waiting.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public string Log
        {
            // Expects exactly one LogFile*.txt in the output folder.
            get { return File.ReadAllText(Directory.GetFiles(Output, "LogFile*.txt").Single()); }
        }

        // Every file written under the output location but the log, as paths relative to it.
        public string[] Files()
        {
            // Cutting Output.Length + 1 characters drops the prefix and its separator. Ordinal
            // order fixes the expected arrays, e.g. Inbox/... before Sent Items/... and Top_0.htm.
            return Directory.GetFiles(Output, "*", SearchOption.AllDirectories).Select(f => f.Substring(Output.Length + 1))
                .Where(f => !f.StartsWith("LogFile")).OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        public void Dispose()
        {
            timer.Dispose();
            Form.Close();
            Directory.Delete(Folder, true);
        }
    }
}
