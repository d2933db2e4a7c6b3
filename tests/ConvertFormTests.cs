using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

        [Fact]
        public void StartShowsTheFoldersNestedWithTheirCountsAndIcons()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Open(Entry("Inbox/a.eml", FormDriver.Eml("A", "a")), Entry("Inbox/b.eml", FormDriver.Eml("B", "b")),
                    Entry("Inbox/Sub/c.eml", FormDriver.Eml("C", "c")), Entry("Contacts/", ""));

                TreeNode menu = driver.Get<TreeView>("treeViewLeftMenu").Nodes.Cast<TreeNode>().Single();
                Assert.Equal("PST File Menu", menu.Text);
                TreeNode top = menu.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Top of Personal Folders(0)", top.Text);
                Assert.Equal(new[] { "Inbox(2)", "Contacts(0)" }, top.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Sub(1)", top.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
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
                Directory.CreateDirectory(driver.Folder);
                string file = Path.Combine(driver.Folder, "mail.pst");
                File.WriteAllText(file, "not a mailbox");
                driver.OpenFile(file);

                Assert.Equal(new[] { "Your file is highly corrupted. Please contact our support staff." }, driver.Boxes);
            }
        }
    }
}
