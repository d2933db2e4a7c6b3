/*
 * Exercises ConvertForm end to end through FormDriver: each test builds a small mailbox archive,
 * sets controls by name, runs an export, and checks the output files, the log, labels and the
 * texts of dismissed message boxes. Parallel runs are off because the driver sets the static
 * Program.MyPstFile and scans Application.OpenForms. Folder order follows archive entry order in
 * the mailbox stub.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PST_Mailbox_Convertor.Tests
{
    public class ConvertFormTests
    {
        static KeyValuePair<string, string> Entry(string name, string content)
        {
            return new KeyValuePair<string, string>(name, content);
        }

        // A mailbox with a message in the top folder, nested folders, an empty folder and two attachments of one name.
        static readonly KeyValuePair<string, string>[] Mailbox =
        {
            Entry("top.eml", FormDriver.Eml("Top", "top body")),
            Entry("Inbox/welcome.eml", FormDriver.Eml("Welcome", "welcome body")),
            Entry("Inbox/Projects/plan.eml", FormDriver.Eml("Plan Q2/Q3", "plan body", "plan.txt")),
            Entry("Inbox/Projects/notes.eml", FormDriver.Eml("Notes", "notes body", "plan.txt")),
            Entry("Sent Items/reply.eml", FormDriver.Eml("Reply", "reply body")),
            Entry("Empty/", ""),
        };

        /// <summary>
        /// Opens the shared mailbox, picks the export type by radio button name, sets both check
        /// boxes and the output location, then runs the export to its end.
        /// </summary>
        static void Export(FormDriver driver, string type, bool attachments = true, bool ignoreEmpty = true)
        {
            driver.Open(Mailbox);
            driver.Get<RadioButton>(type).Checked = true;
            driver.Get<CheckBox>("chkAttachment").Checked = attachments;
            driver.Get<CheckBox>("isIgnoreEmpty").Checked = ignoreEmpty;
            driver.Get<TextBox>("txtOutput").Text = driver.Output;
            driver.Convert();
        }

        [Fact]
        public void StartShowsTheFoldersNestedWithTheirCountsAndIcons()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Contacts/ is a bare directory entry, so the stub makes an empty Contacts folder
                // with no message.
                driver.Open(Entry("Inbox/a.eml", FormDriver.Eml("A", "a")), Entry("Inbox/b.eml", FormDriver.Eml("B", "b")),
                    Entry("Inbox/Sub/c.eml", FormDriver.Eml("C", "c")), Entry("Contacts/", ""));

                TreeNode menu = driver.Get<TreeView>("treeViewLeftMenu").Nodes.Cast<TreeNode>().Single();
                Assert.Equal("PST File Menu", menu.Text);
                TreeNode top = menu.Nodes.Cast<TreeNode>().Single();
                // Brackets hold the folder's own message count: the top folder shows 0 since every
                // message lies deeper, and Inbox shows 2, not 3, as c.eml belongs to Sub.
                Assert.Equal("Top of Personal Folders(0)", top.Text);
                Assert.Equal(new[] { "Inbox(2)", "Contacts(0)" }, top.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Sub(1)", top.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                // Inbox, with a subfolder and messages, expects image 0; the empty Contacts
                // expects image 1.
                Assert.Equal(0, top.Nodes[0].ImageIndex);
                Assert.Equal(1, top.Nodes[1].ImageIndex);
                Assert.Empty(driver.Boxes);
            }
        }

        [Fact]
        public void AFileThatIsNotAPstIsReportedAsCorrupted()
        {
            using (FormDriver driver = new FormDriver())
            {
                // OpenFile, unlike Open, does not create the driver's folder.
                Directory.CreateDirectory(driver.Folder);
                string file = Path.Combine(driver.Folder, "mail.pst");
                File.WriteAllText(file, "not a mailbox");
                // The stub throws InvalidDataException on a file that is not a ZIP archive; the
                // form is expected to show only this box.
                driver.OpenFile(file);

                Assert.Equal(new[] { "Your file is highly corrupted. Please contact our support staff." }, driver.Boxes);
            }
        }

        [Fact]
        public void HtmlExportMirrorsTheMailboxWithAPagePerMessageAndALog()
        {
            using (FormDriver driver = new FormDriver())
            {
                Export(driver, "rdHTML");

                // Names are the subject plus a number running across the whole export: Top_0, then
                // Welcome_1, Plan_2, Notes_3, Reply_4 in folder order. The slash in Plan Q2/Q3
                // becomes an underscore, and Empty yields no page.
                Assert.Equal(new[] { "Inbox/Projects/Notes_3.htm", "Inbox/Projects/Plan Q2_Q3_2.htm", "Inbox/Welcome_1.htm",
                    "Sent Items/Reply_4.htm", "Top_0.htm" }, driver.Files().Where(f => f.EndsWith(".htm")));
                string page = File.ReadAllText(Path.Combine(driver.Output, "Inbox", "Welcome_1.htm"));
                // The stub's Date keeps the header's clock time, 09:15 at +0000, without
                // converting it, so the expected text is that time in the current culture's
                // format.
                foreach (string text in new[] { "Welcome", "alice@example.com", "bob@example.com", "carol@example.com",
                    new DateTime(2026, 3, 2, 9, 15, 0).ToString(), "<p>welcome body</p>" })
                {
                    Assert.Contains(text, page);
                }
                foreach (string folder in new[] { "Top of Personal Folders", "Inbox", "Projects", "Sent Items" })
                {
                    Assert.Contains("HTML Files successfully exported from folder " + folder + Environment.NewLine, driver.Log);
                }
                Assert.DoesNotContain("Exception", driver.Log);
                // The label reads Top 10000 although the mailbox holds five messages.
                Assert.Equal("Top 10000 messages processed", driver.Get<Label>("lblMess").Text);
                Assert.Equal(new[] { "items will get processed." + Environment.NewLine }, driver.Boxes);
            }
        }

        [Fact]
        public void AnOutputLocationThatDoesNotExistIsReportedAndNothingIsWritten()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Open(Mailbox);
                driver.Get<RadioButton>("rdHTML").Checked = true;
                string missing = Path.Combine(driver.Folder, "missing");
                driver.Get<TextBox>("txtOutput").Text = missing;
                driver.Convert();

                // The box is expected to name the path, and no directory is created for it.
                Assert.Contains(missing, driver.Boxes.Single());
                Assert.False(Directory.Exists(missing));
            }
        }

        [Fact]
        public void ConvertClickedAgainWhileAnExportRunsStartsNoSecondExport()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Open(Mailbox);
                driver.Get<RadioButton>("rdHTML").Checked = true;
                driver.Get<TextBox>("txtOutput").Text = driver.Output;
                // The first click is expected to start an export; Convert clicks again and waits
                // on whatever thread the form then holds.
                driver.Get<Button>("btnConvertNow").PerformClick();
                driver.Convert();

                // Five pages and no logged exception mean the second click started no second
                // export.
                Assert.Equal(5, driver.Files().Count(f => f.EndsWith(".htm")));
                Assert.DoesNotContain("Exception", driver.Log);
            }
        }

        [Fact]
        public void BrowsePutsTheChosenFolderInTheOutputLocation()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Open(Mailbox);
                // The private dialog is preset by reflection so the path it returns is known.
                FolderBrowserDialog dialog = (FolderBrowserDialog)typeof(ConvertForm)
                    .GetField("folderBrowserDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(driver.Form);
                dialog.SelectedPath = driver.Output;
                driver.Get<Button>("btnBrowse").PerformClick();

                Assert.Equal(driver.Output, driver.Get<TextBox>("txtOutput").Text);
            }
        }

        [Fact]
        public void ConvertWithNoOutputLocationAsksForOneAndWritesNothing()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Open(Mailbox);
                driver.Convert();

                Assert.Equal(new[] { "Please enter output location." }, driver.Boxes);
                // Open created the output folder, and it must stay empty.
                Assert.Empty(Directory.GetFileSystemEntries(driver.Output));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AttachmentsAreSavedAndNamedInThePageOnlyWhenChosen(bool attachments)
        {
            using (FormDriver driver = new FormDriver())
            {
                Export(driver, "rdHTML", attachments);

                // Plan and Notes both carry plan.txt. Plan is exported first, so its copy keeps
                // the name and Notes' copy becomes plan_1.txt.
                string projects = Path.Combine(driver.Output, "Inbox", "Projects");
                string notes = File.ReadAllText(Path.Combine(projects, "Notes_3.htm"));
                if (attachments)
                {
                    Assert.Equal("content of plan.txt", File.ReadAllText(Path.Combine(projects, "Attachments", "plan_1.txt")).Trim());
                    Assert.True(File.Exists(Path.Combine(projects, "Attachments", "plan.txt")));
                    Assert.Contains("plan_1.txt", notes);
                }
                else
                {
                    // Neither the subject nor the body of Notes contains the word plan, so any
                    // mention of it would come from the attachment.
                    Assert.Empty(Directory.GetDirectories(driver.Output, "Attachments", SearchOption.AllDirectories));
                    Assert.DoesNotContain("plan", notes);
                }
            }
        }

        [Fact]
        public void MhtmlExportWritesAMimeDocumentPerMessage()
        {
            using (FormDriver driver = new FormDriver())
            {
                Export(driver, "rdMHTML");

                // Files() lists everything but the log, so no attachment files are expected here
                // although Export turns attachments on.
                Assert.Equal(new[] { "Inbox/Projects/Notes_3.mhtml", "Inbox/Projects/Plan Q2_Q3_2.mhtml", "Inbox/Welcome_1.mhtml",
                    "Sent Items/Reply_4.mhtml", "Top_0.mhtml" }, driver.Files());
                string document = File.ReadAllText(Path.Combine(driver.Output, "Inbox", "Welcome_1.mhtml"));
                Assert.Contains("Subject: Welcome", document);
                Assert.Contains("Content-Type: text/html", document);
                Assert.Contains("<p>welcome body</p>", document);
            }
        }

        [Fact]
        public void PdfExportIsRefusedByTheConvertersLicenceCheckForEachMessage()
        {
            using (FormDriver driver = new FormDriver())
            {
                Export(driver, "rdPDF");

                // The stub converter always throws, so no PDF exists; only the two attachments are
                // written.
                Assert.Equal(new[] { "Inbox/Projects/Attachments/plan.txt", "Inbox/Projects/Attachments/plan_1.txt" }, driver.Files());
                // Splitting on the message counts its occurrences: five failures, one per message,
                // give six pieces.
                Assert.Equal(5, driver.Log.Split(new[] { "a valid license key is required" }, StringSplitOptions.None).Length - 1);
                // A folder is still logged as exported though each of its PDFs failed.
                Assert.Contains("PDF Files successfully exported from folder Inbox", driver.Log);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AnEmptyFolderGetsAnOutputFolderOnlyWhenEmptyFoldersAreNotIgnored(bool ignoreEmpty)
        {
            using (FormDriver driver = new FormDriver())
            {
                Export(driver, "rdHTML", true, ignoreEmpty);

                Assert.True(Directory.Exists(Path.Combine(driver.Output, "Sent Items")));
                Assert.Equal(!ignoreEmpty, Directory.Exists(Path.Combine(driver.Output, "Empty")));
            }
        }

        [Fact]
        public void AFolderWhosePathLiesOutsideTheOutputLocationIsSkippedAndLogged()
        {
            using (FormDriver driver = new FormDriver())
            {
                // From ../b.eml the stub makes a folder named .., which would resolve above the
                // output location.
                driver.Open(Entry("Inbox/a.eml", FormDriver.Eml("A", "a")), Entry("../b.eml", FormDriver.Eml("B", "b")));
                driver.Get<RadioButton>("rdHTML").Checked = true;
                driver.Get<TextBox>("txtOutput").Text = driver.Output;
                driver.Convert();

                Assert.Contains("Folder .. skipped: its path lies outside the output location.", driver.Log);
                // Only Inbox's page is written, numbered 0 because the top folder is empty.
                Assert.Equal(new[] { "Inbox/A_0.htm" }, driver.Files().Where(f => !f.Contains("Attachments")));
                // Only mail.pst and out stay in the driver's folder, so nothing was written above
                // out.
                Assert.Equal(2, Directory.GetFileSystemEntries(driver.Folder).Length);
            }
        }

        [Fact]
        public void SelectedFoldersExportsEachCheckedFolderOnceAndNoOther()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Open(Entry("top.eml", FormDriver.Eml("Top", "t")), Entry("Inbox/a.eml", FormDriver.Eml("A", "a")),
                    Entry("Inbox/Projects/p.eml", FormDriver.Eml("P", "p")), Entry("Inbox/Archive/x.eml", FormDriver.Eml("X", "x")),
                    Entry("Sent Items/s.eml", FormDriver.Eml("S", "s")), Entry("Drafts/d.eml", FormDriver.Eml("D", "d")));
                TreeView tree = driver.Get<TreeView>("treeViewLeftMenu");
                // Nodes are found by key, which is the folder path as the stub's RetrieveFullPath
                // builds it; the menu node's key is its text.
                Func<string, TreeNode> node = path => tree.Nodes.Find(path, true).Single();
                const string top = "\\Top of Personal Folders";

                // Checking the menu node is expected to check every folder below it.
                node("PST File Menu").Checked = true;
                Assert.True(node(top + "\\Inbox\\Archive").Checked);
                // Unchecking Inbox clears its subfolders; Drafts is then cleared and Projects
                // rechecked, leaving Top, Projects and Sent Items checked.
                node(top + "\\Inbox").Checked = false;
                Assert.False(node(top + "\\Inbox\\Projects").Checked);
                node(top + "\\Drafts").Checked = false;
                node(top + "\\Inbox\\Projects").Checked = true;
                driver.Get<RadioButton>("rdSelected").Checked = true;
                driver.Get<RadioButton>("rdHTML").Checked = true;
                driver.Get<TextBox>("txtOutput").Text = driver.Output;
                driver.Convert();

                // Each checked folder is exported once, and the number counts only exported
                // messages; Inbox's own a.eml and Archive stay out.
                Assert.Equal(new[] { "Inbox/Projects/P_1.htm", "Sent Items/S_2.htm", "Top_0.htm" }, driver.Files().Where(f => f.EndsWith(".htm")));
                Assert.DoesNotContain("Exception", driver.Log);
            }
        }
    }
}
