/*
 * Loads the PST file named by Program.MyPstFile into a checkbox tree of its folders, then exports
 * every message of the whole file or of the checked folders as PDF, HTML or MHTML into an output
 * directory. On load, OpenPSTFile builds the tree through MakeTreeViewMenu and AddNode, naming
 * each node with its folder's full PST path, and CheckSelectedFolders then sets the check marks
 * from arr_Selected_Folders. Convert Now copies every option into fields, collects the names of
 * the checked nodes and starts Save on a worker thread. Save reopens the PST into the shared pst
 * field and walks folders through CrawlFolders and ExtractEML, which write each message through
 * SavePDF, SaveHTML or SaveMHTML. Progress reaches the UI through ShowMessage's Invoke, and each
 * log entry rewrites the whole log file from logText.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using System.Threading;
using NReco.PdfGenerator;

namespace PST_Mailbox_Convertor
{
    public partial class ConvertForm : Form
    {
        /// <summary>
        /// Node names, which are full PST folder paths, that IsChecked uses to decide which nodes
        /// start checked; this class only reads it.
        /// </summary>
        public List<string> arr_Selected_Folders = new List<string>();
        /// <summary>
        /// Cleared and refilled with the names of the checked nodes on each Convert Now click, in
        /// tree pre-order; Save reads it when only selected folders are exported.
        /// </summary>
        public List<string> arr_Selected_Folders_Updated = new List<string>();
        /// <summary>
        /// Shared scratch value: it is set while the tree is built, and during a selected-folders
        /// export Save sets it to the path that the parameterless CrawlFolders resolves.
        /// </summary>
        string ParentFolder = string.Empty;
        /// <summary>
        /// Whole log text for the current run; every append is followed by File.WriteAllText, which
        /// rewrites logFile with all of it.
        /// </summary>
        private StringBuilder logText;
        private ArrayList arrMailsFolder = new ArrayList();
        private int MailFolderCount = 0;
        /// <summary>
        /// Opened by Save and used by ExtractEML to pull messages; it stays null until an export
        /// has run.
        /// </summary>
        PersonalStorage pst = null;

        /// <summary>
        /// Worker thread that runs Save; btnConvertNow_Click ignores clicks while it is alive, and
        /// FormClosing disposes pst only when it is not.
        /// </summary>
        private Thread exportThread = null;

        /// <summary>
        /// These four fields are snapshots of the UI taken on the UI thread before the worker
        /// starts, so Save never reads controls.
        /// </summary>
        private bool isCompleted = false;
        private string OutputLocation = string.Empty;
        private string OutFileType = string.Empty;
        private string PSTLocation = string.Empty;
        private string logFile = string.Empty;
        /// <summary>
        /// Full path of the PST root folder; it is removed from folder paths so that output
        /// directories begin below OutputLocation.
        /// </summary>
        private string TopFolderPath = string.Empty;
        /// <summary>
        /// Running count of exported messages across all folders; it is the numeric suffix that
        /// keeps file names distinct and the progress count, and ShowMessage(-2) resets it to 0.
        /// </summary>
        int incr = 0;
        bool IgnoreEmpty = false;
        public ConvertForm()
        {
            InitializeComponent();
            // Processes pending window messages so the freshly built controls can paint before the
            // PST file is loaded.
            Application.DoEvents();
        }

        private void ConvertForm_Load(object sender, EventArgs e)
        {
            try
            {
                MailFolderCount = 0;
                // Clears the designer's sample nodes and rebuilds the tree from the PST; this must
                // happen before check marks are applied, because they are matched by node name.
                OpenPSTFile(Program.MyPstFile);
                // Any exception from loading or checking is swallowed, so the form still opens
                // with whatever tree was built.
                CheckSelectedFolders(treeViewLeftMenu);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only when key is present in arr_Selected_Folders and is not empty.
        /// </summary>
        private bool IsChecked(string key)
        {
            try
            {
                // When nothing matches, First throws InvalidOperationException, and the catch
                // below turns that into false.
                var giveMeCheckedNode = from stringToCheck in arr_Selected_Folders where stringToCheck.Equals(key) select stringToCheck;
                return !string.IsNullOrEmpty(giveMeCheckedNode.First());
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Sets each node and then its children, in pre-order. Each assignment also raises
        /// AfterCheck, which pushes the value down the subtree, but every descendant is set again
        /// afterwards, so in the end each node's state equals its own membership in the list.
        /// </summary>
        private void CheckSelectedFoldersRecursive(TreeNode treeNode)
        {
            // Check the node if its folder is selected.
            treeNode.Checked = IsChecked(treeNode.Name);
            // Check each node recursively.
            foreach (TreeNode tn in treeNode.Nodes)
            {
                CheckSelectedFoldersRecursive(tn);
            }
        }

        private void CheckSelectedFolders(TreeView treeView)
        {
            // Check each node recursively.
            TreeNodeCollection nodes = treeView.Nodes;
            foreach (TreeNode n in nodes)
            {
                CheckSelectedFoldersRecursive(n);
            }
        }

        /// <summary>
        /// Fills the tree with a "PST File Menu" node whose only child is the PST root folder, and
        /// shows the library's message for any failure to open.
        /// </summary>
        private void OpenPSTFile(string fileName)
        {
            try
            {
                // This using opens a local instance that shadows the pst field, so the file is
                // closed again once the tree has been built.
                using (PersonalStorage pst = PersonalStorage.FromFile(fileName))
                {
                    ParentFolder = pst.RootFolder.DisplayName;
                    treeViewLeftMenu.Nodes.Clear();
                    treeViewLeftMenu.Nodes.Add("PST File Menu", "PST File Menu");
                    MakeTreeViewMenu(pst.RootFolder, pst, treeViewLeftMenu.Nodes, 0);
                    pst.Dispose();
                }
                treeViewLeftMenu.ExpandAll();
                treeViewLeftMenu.SelectedNode = treeViewLeftMenu.Nodes[0];
                treeViewLeftMenu.Focus();
                // Checking the top node raises AfterCheck, which cascades down the whole tree, so
                // every folder starts checked until CheckSelectedFolders applies the list.
                treeViewLeftMenu.Nodes[0].Checked = true;
            }
            catch (Exception err)
            {
                // A "not in pst format" error gets a fixed message; any other failure shows the
                // exception text.
                if (err.Message.ToLower().Contains("the file is not in pst format"))
                {
                    MessageBox.Show("Your file is highly corrupted. Please contact our support staff.");
                }
                else
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        /// <summary>
        /// Adds folderInfo under the last node of the collection node, then recurses for each
        /// subfolder with that node's children as the collection.
        /// </summary>
        public void MakeTreeViewMenu(FolderInfo folderInfo, PersonalStorage pst, TreeNodeCollection node, int nodepos)
        {
            // Counts the nodes by indexing until the indexer throws; the catch stores the last
            // valid index in nodepos. For example, with only "PST File Menu" present, index 0
            // works, index 1 throws, and nodepos becomes 0.
            int i = 0;
            while (i < 5000)
            {
                try
                {
                    string tempstring = node[i].Text;
                    i++;
                }
                catch
                {
                    nodepos = i - 1;
                    i = 50000;
                }
            }

            // The node key is the folder's full path, which later export steps use, and the text
            // shows the item count, e.g. "Inbox(42)".
            AddNode(folderInfo.RetrieveFullPath(), node[nodepos].Nodes, (folderInfo.DisplayName + "(" + folderInfo.ContentCount.ToString() + ")"), folderInfo, folderInfo.ContentCount);
            if (folderInfo.HasSubFolders)
            {
                ParentFolder = folderInfo.DisplayName;
                if (ParentFolder == "Top of Personal Folders")
                {
                    ParentFolder = string.Empty;
                }
                foreach (var sub in folderInfo.GetSubFolders())
                {
                    // Each subfolder call finds the folder just added as the last node of
                    // node[nodepos].Nodes, because subfolders are added beneath it rather than
                    // beside it, so all siblings land under the same parent.
                    MakeTreeViewMenu(sub, pst, node[nodepos].Nodes, nodepos);
                }
            }
            else
                ParentFolder = string.Empty;

        }

        /// <summary>
        /// Appends a node keyed by ParentFolder with the text value, and picks an imageList1 icon
        /// from the first keyword found in the lower-cased text. Order matters: a name containing
        /// both "contacts" and "notes" gets the contacts icon, and unmatched names get icon 0.
        /// </summary>
        public void AddNode(string ParentFolder, TreeNodeCollection nodes, string value, FolderInfo folderInfo, int count)
        {
            try
            {
                if (value.Length > 0)
                {
                    nodes.Add(ParentFolder, value);
                    if (value.ToLower().Trim().Contains("contacts"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 1;
                    }
                    else if (value.ToLower().Trim().Contains("calendar"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 2;
                    }
                    else if (value.ToLower().Trim().Contains("tasks"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 3;
                    }
                    else if (value.ToLower().Trim().Contains("journal"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 4;
                    }
                    else if (value.ToLower().Trim().Contains("notes"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 5;
                    }
                    else if (value.ToLower().Trim().Contains("rss"))
                    {
                        nodes[nodes.Count - 1].ImageIndex = 6;
                    }
                    else
                    {
                        nodes[nodes.Count - 1].ImageIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }

        private delegate void _DisplayMessageDetails(int Index);

        /// <summary>
        /// Marshals to the UI thread with a blocking Invoke; 0 swaps to the marquee bar, and any
        /// other value shows "N messages processed".
        /// </summary>
        private void DisplayMessageDetails(int Index)
        {
            try
            {
                if (lblMess.InvokeRequired)
                {
                    _DisplayMessageDetails callback = new _DisplayMessageDetails(DisplayMessageDetails);
                    this.Invoke(callback, new object[] { Index });
                }
                else
                {
                    if (Index == 0)
                    {
                        progressBar1.Visible = false;
                        progressBar2.Visible = true;
                        lblMess.Visible = true;

                    }
                    else
                        lblMess.Text = Index.ToString() + " messages processed";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds checked node names in pre-order. The "PST File Menu" node can be collected too, and
        /// Save skips it.
        /// </summary>
        private void CollectCheckedFoldersRecursive(TreeNode treeNode)
        {
            // Add the node if it is checked.

            try
            {
                if (treeNode.Checked)
                {
                    arr_Selected_Folders_Updated.Add(treeNode.Name);
                }
                // Add each checked node recursively.
                foreach (TreeNode tn in treeNode.Nodes)
                {
                    try
                    {
                        CollectCheckedFoldersRecursive(tn);
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void CollectCheckedFolders(TreeView treeView)
        {
            try
            {
                // Add each checked node recursively.
                TreeNodeCollection nodes = treeView.Nodes;
                foreach (TreeNode n in nodes)
                {
                    try
                    {
                        CollectCheckedFoldersRecursive(n);
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies a node's check state to its direct children; each child assignment raises
        /// AfterCheck again, so the change spreads through the whole subtree, but never upward to
        /// parents.
        /// </summary>
        private void treeViewLeftMenu_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    try
                    {
                        node.Checked = e.Node.Checked;
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void ConvertForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (exportThread == null || !exportThread.IsAlive)
                {
                    // If no export has run, pst is still null, and the resulting exception is
                    // swallowed by the catch.
                    pst.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Checks each node and its whole subtree; the AfterCheck handler would spread the change
        /// too, so the explicit walk only repeats it.
        /// </summary>
        public void CheckAllNodes(TreeNodeCollection nodes)
        {
            try
            {
                foreach (TreeNode tn in nodes)
                {
                    try
                    {
                        tn.Checked = true;
                        CheckChildren(tn, true);
                    }
                    catch { }
                }
            }
            catch { }
        }

        public void UncheckAllNodes(TreeNodeCollection nodes)
        {
            try
            {
                foreach (TreeNode tn in nodes)
                {
                    try
                    {
                        tn.Checked = false;
                        CheckChildren(tn, false);
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Post-order walk: each child's descendants are set before the child itself.
        /// </summary>
        private void CheckChildren(TreeNode rootNode, bool isChecked)
        {
            try
            {
                foreach (TreeNode node in rootNode.Nodes)
                {
                    try
                    {
                        CheckChildren(node, isChecked);
                        node.Checked = isChecked;
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void btnConvertNow_Click(object sender, EventArgs e)
        {
            // While an export is running, further clicks do nothing.
            if (exportThread != null && exportThread.IsAlive)
            {
                return;
            }
            if (txtOutput.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter output location.");
            }
            else
            {

                Program.IsSaveAttachments = chkAttachment.Checked;

                if (rdPDF.Checked == true)
                    OutFileType = "PDF";
                else
                    if (rdHTML.Checked == true)
                        OutFileType = "HTML";
                    else
                        if (rdMHTML.Checked == true)
                            OutFileType = "MHTML";

                IgnoreEmpty = isIgnoreEmpty.Checked;

                // In whole-file mode every node is checked first, so the collected list and the
                // tree both show everything, although Save then walks the PST directly.
                if (rdCompleted.Checked)
                {
                    CheckAllNodes(treeViewLeftMenu.Nodes);
                }
                // Cleared before collecting, so folders from an earlier run do not repeat.
                arr_Selected_Folders_Updated.Clear();
                CollectCheckedFolders(treeViewLeftMenu);


                PSTLocation = Program.MyPstFile;

                isCompleted = rdCompleted.Checked;
                OutputLocation = txtOutput.Text.Trim();

                // Each run starts a fresh log, because Save writes logText over the log file again
                // and again.
                logText = new StringBuilder();
                exportThread = new Thread(Save);
                exportThread.Start();
            }
        }

        /// <summary>
        /// Worker entry point: it creates the log file, opens the PST, exports the whole file or
        /// each selected folder, then resets the progress display. Failures are appended to the
        /// log, or shown in a message box if the log cannot be written.
        /// </summary>
        void Save()
        {
            try
            {
                // The name takes the first three characters of a new GUID, e.g. "C:\Out" gives
                // "C:\Out\LogFileabc.txt"; the Replace below collapses the doubled separator
                // produced when the output path already ends in "\".
                logFile = OutputLocation + "\\LogFile" + Guid.NewGuid().ToString().Substring(0, 3) + ".txt";
                logFile = logFile.Replace("\\\\", "\\");
                logText.AppendLine("Start Logging...");
                File.WriteAllText(logFile, logText.ToString());
                ShowMessage(0, string.Empty);

                // Stored in the field because ExtractEML calls pst.ExtractMessage on it.
                pst = PersonalStorage.FromFile(PSTLocation);
                TopFolderPath = pst.RootFolder.RetrieveFullPath();
                // Whole-file mode exports the root folder's own items, then every descendant
                // depth-first.
                if (isCompleted)
                {
                    ExtractEML(pst.RootFolder);
                    CrawlFolders(pst.RootFolder.GetSubFolders());
                }
                else
                {
                    // Each selected path is exported on its own, without its subfolders;
                    // subfolders are exported because AfterCheck checked them as well and they are
                    // in the list themselves.
                    foreach (string folder in arr_Selected_Folders_Updated)
                    {
                        if (folder != "PST File Menu")
                        {
                            ParentFolder = folder;
                            CrawlFolders();
                        }
                    }
                }

                pst.Dispose();
                // Resets incr and swaps the progress bars back; the finally block below does the
                // same again, so this also runs after a failure.
                ShowMessage(-2, string.Empty);

                MessageBox.Show("items will get processed." + Environment.NewLine);

            }
            catch (Exception ex)
            {
                logText.AppendLine(ex.ToString());
                try
                {
                    File.WriteAllText(logFile, logText.ToString());
                }
                catch
                {
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                ShowMessage(-2, string.Empty);
                try
                {
                    if (exportThread != Thread.CurrentThread && exportThread.ThreadState != ThreadState.Aborted && exportThread.ThreadState != ThreadState.Stopped)
                        exportThread.Abort();
                }
                catch { }
            }
            // Runs after the finally block on both success and failure; a failed write here is
            // ignored.
            try
            {
                logText.AppendLine("End Logging...");
                File.WriteAllText(logFile, logText.ToString());
            }
            catch
            { }
        }

        /// <summary>
        /// Resolves the selected path held in ParentFolder to a FolderInfo and exports that one
        /// folder. For example, with TopFolderPath "\Root" and ParentFolder "\Root\Inbox\Work", the
        /// path becomes "\Inbox\Work", then "Inbox\Work", and the walk goes root → Inbox → Work.
        /// </summary>
        void CrawlFolders()
        {
            try
            {
                FolderInfo rootFolder = pst.RootFolder;
                FolderInfo subfolder = rootFolder;
                string FullPath = ParentFolder;
                if (!string.IsNullOrEmpty(TopFolderPath))
                {
                    FullPath = FullPath.Replace(TopFolderPath, string.Empty);
                }
                if (FullPath.StartsWith(@"\"))
                {
                    FullPath = FullPath.Substring(1, FullPath.Length - 1);
                }
                // When the selected path is the root itself, there are no segments, and the root
                // folder is exported.
                string[] folderNames = FullPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in folderNames)
                {
                    subfolder = subfolder.GetSubFolder(item);
                }
                ExtractEML(subfolder);
            }
            catch (Exception ex)
            {
                logText.AppendLine(ex.ToString());
                File.WriteAllText(logFile, logText.ToString());
            }
        }

        /// <summary>
        /// Depth-first and pre-order: each folder is exported before its subfolders.
        /// </summary>
        void CrawlFolders(FolderInfoCollection collection)
        {
            try
            {
                foreach (FolderInfo folderInfo in collection)
                {
                    ExtractEML(folderInfo);

                    FolderInfoCollection subFolders = folderInfo.GetSubFolders();

                    if (subFolders.Count > 0)
                    {
                        CrawlFolders(subFolders);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here, for example from GetSubFolders, ends the loop for the rest of
                // this collection; failures inside ExtractEML are caught there and do not reach
                // this point.
                logText.AppendLine(ex.ToString());
                File.WriteAllText(logFile, logText.ToString());
            }
        }

        /// <summary>
        /// Exports one folder's messages into a directory that mirrors its PST path below
        /// OutputLocation. The directory is made according to IgnoreEmpty, and each message is
        /// written in the chosen format, with a failure logged per message so the rest continue.
        /// </summary>
        void ExtractEML(FolderInfo folderInfo)
        {
            try
            {
                string fName = string.Empty;
                try
                {
                    fName = folderInfo.DisplayName;
                }
                catch (Exception ex)
                {
                    logText.AppendLine(ex.ToString());
                    File.WriteAllText(logFile, logText.ToString());
                }
                // For example, fPath "\Root\Inbox" with TopFolderPath "\Root" becomes "\Inbox", so
                // dir is "C:\Out\Inbox"; the root folder itself maps to OutputLocation.
                string fPath = folderInfo.RetrieveFullPath();
                if (!string.IsNullOrEmpty(TopFolderPath))
                {
                    fPath = fPath.Replace(TopFolderPath, string.Empty);
                }
                string dir = OutputLocation + fPath;
                // Folder names come from the PST, so a name such as ".." could resolve dir outside
                // OutputLocation; such folders are logged and skipped.
                if (!IsInsideFolder(OutputLocation, dir))
                {
                    logText.AppendLine("Folder " + fName + " skipped: its path lies outside the output location.");
                    File.WriteAllText(logFile, logText.ToString());
                    return;
                }
                int count = folderInfo.ContentCount;

                // An empty folder gets a directory only when IgnoreEmpty is off. Creating a
                // nonempty subfolder's directory later still creates any missing parents.
                if (!Directory.Exists(dir))
                {
                    if (count > 0)
                    {
                        Directory.CreateDirectory(dir);
                    }
                    else
                    {
                        if (!IgnoreEmpty)
                        {
                            Directory.CreateDirectory(dir);
                        }
                    }

                }

                if (count == 0)
                {
                    return;
                }

                MessageInfoCollection messageInfoCol = null;

                try
                {
                    // Reads at most the first 10000 items, which matches the "Top 10000" text
                    // shown at the end; if this throws, the overload taking true is used instead.
                    messageInfoCol = folderInfo.GetContents(0, 10000);
                }
                catch
                {
                    messageInfoCol = folderInfo.GetContents(true);
                }

                foreach (MessageInfo message in messageInfoCol)
                {
                    try
                    {
                        var extractMessage = pst.ExtractMessage(message);
                        MailMessageInterpretor factory = MailMessageInterpretorFactory.Instance.GetIntepretor(extractMessage.MessageClass);
                        // The interpreter is chosen from the message class; if its result is not a
                        // MailMessage, the cast gives null and the next line throws, so that item
                        // is logged and skipped.
                        var mailMessage = factory.Interpret(extractMessage) as Aspose.Email.Mail.MailMessage;

                        string subject = mailMessage.Subject;
                        // Invalid file name characters are replaced one for one by "_", e.g. "Re:
                        // Plan?" becomes "Re_ Plan_". A null subject makes the regex throw, which
                        // skips the message.
                        if (!IsValidFilename(subject))
                        {
                            subject = GetSafeFilename(subject);
                        }
                        // The trailing "_" separates the subject from the counter, e.g. "Re_
                        // Plan__12.pdf" when incr is 12; an empty subject gives "_12.pdf".
                        subject = IsValidFilename(subject) ? subject + "_" : string.Empty;

                        string attachmentsFolder = string.Empty;
                        // Attachments are saved only for PDF and HTML, into one "Attachments"
                        // directory shared by all messages of the folder.
                        if (Program.IsSaveAttachments && (OutFileType == "PDF" || OutFileType == "HTML"))
                        {
                            attachmentsFolder = dir + "\\Attachments";
                            if (!Directory.Exists(attachmentsFolder))
                            {
                                Directory.CreateDirectory(attachmentsFolder);
                            }
                        }

                        if (OutFileType == "PDF")
                            SavePDF(attachmentsFolder, mailMessage, dir + "\\" + subject + incr.ToString() + ".pdf");
                        else
                            if (OutFileType == "HTML")
                                SaveHTML(attachmentsFolder, mailMessage, dir + "\\" + subject + incr.ToString() + ".htm");
                            else
                                if (OutFileType == "MHTML")
                                    SaveMHTML(mailMessage, dir + "\\" + subject + incr.ToString() + ".mhtml");

                        // Passes the value before the increment, so the first message sends 0,
                        // which shows the loading text again rather than a count.
                        ShowMessage(incr++, fName);
                    }
                    catch (Exception ex)
                    {
                        logText.AppendLine(ex.ToString());
                        File.WriteAllText(logFile, logText.ToString());
                    }
                }
                // Logged after the loop even if some messages failed; those failures were logged
                // individually above.
                logText.AppendLine(OutFileType + " Files successfully exported from folder " + folderInfo.DisplayName);
                File.WriteAllText(logFile, logText.ToString());
            }
            catch (Exception ex)
            {
                logText.AppendLine(ex.ToString());
                File.WriteAllText(logFile, logText.ToString());
            }

        }

        /// <summary>
        /// Builds the message HTML, which also saves its attachments, and renders it with NReco's
        /// converter into fileName; the tool directory under the user's application data is created
        /// when missing.
        /// </summary>
        private void SavePDF(string AttFolder, Aspose.Email.Mail.MailMessage mailMessage, string fileName)
        {
            try
            {
                string htmlPdfExeDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                htmlPdfExeDir += @"\common\pdf";

                if (!Directory.Exists(htmlPdfExeDir))
                {
                    Directory.CreateDirectory(htmlPdfExeDir);
                }

                // Runs before the converter is created, so attachments are already written even if
                // PDF generation then fails.
                string HTML = returnHTML(mailMessage, AttFolder);

                HtmlToPdfConverter objPDFConverter = new HtmlToPdfConverter();
                objPDFConverter.PdfToolPath = htmlPdfExeDir;
                objPDFConverter.License.SetLicenseKey("YOUR_LICENSE_OWNER", "YOUR_LICENSE_KEY");
                objPDFConverter.GeneratePdf(HTML, null, fileName);
            }
            catch (Exception ex)
            {
                logText.AppendLine(ex.ToString());
                File.WriteAllText(logFile, logText.ToString());
            }
        }

        /// <summary>
        /// Normalises both paths and adds one trailing separator before the prefix test, so
        /// "C:\Out" does not match "C:\Outbox" while "C:\Out\Inbox" and "C:\Out" itself do; the
        /// comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(baseFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Builds a regex character class from the escaped invalid file name characters; any match
        /// means the name is invalid.
        /// </summary>
        public static bool IsValidFilename(string testName)
        {
            Regex containsABadCharacter = new Regex("[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]");
            return !containsABadCharacter.IsMatch(testName);
        }

        /// <summary>
        /// Splitting on the invalid characters and joining with "_" replaces each one with an
        /// underscore, so two in a row become "__".
        /// </summary>
        public string GetSafeFilename(string filename)
        {
            return string.Join("_", filename.Split(Path.GetInvalidFileNameChars()));

        }

        private delegate void _ShowMessage(int counter, string DFolder);

        /// <summary>
        /// Status codes: 0 shows the loading text and the marquee bar; 1 shows the singular
        /// message; -2 ends a run by restoring the plain bar and resetting incr; any other value
        /// shows the count and the folder name. Worker calls block in Invoke until the UI thread
        /// has handled them.
        /// </summary>
        private void ShowMessage(int counter, string DFolder)
        {
            try
            {
                if (lblMess.InvokeRequired)
                {
                    _ShowMessage callback = new _ShowMessage(ShowMessage);
                    this.Invoke(callback, new object[] { counter, DFolder });
                }
                else
                {
                    if (counter == 0)
                    {
                        lblMess.Text = "Loading...please wait...";
                        progressBar1.Visible = false;
                        progressBar2.Visible = true;
                    }
                    else if (counter == 1)
                    {
                        lblMess.Text = "1 message processed";
                    }
                    else if (counter == -2)
                    {
                        // This text is shown at the end of every run, whatever the number of
                        // messages.
                        lblMess.Text = "Top 10000 messages processed";
                        progressBar1.Visible = true;
                        progressBar2.Visible = false;
                        incr = 0;
                    }
                    else
                    {
                        string messageDetails = counter.ToString() + " messages processed";
                        if (DFolder != string.Empty)
                        {
                            messageDetails += "(" + DFolder + ")";
                        }
                        lblMess.Text = messageDetails;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file of the same name; the HTML is written with
        /// the StreamWriter's default UTF-8 encoding.
        /// </summary>
        private void SaveHTML(string AttFolder, Aspose.Email.Mail.MailMessage mailMessage, string fileName)
        {
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    StreamWriter sw = new StreamWriter(fs);

                    string HTML = returnHTML(mailMessage, AttFolder);
                    sw.WriteLine(HTML);

                    // Closing the writer also closes the stream; the using block then disposes it
                    // again.
                    sw.Close();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                logText.AppendLine(ex.ToString());
                File.WriteAllText(logFile, logText.ToString());
            }
        }

        /// <summary>
        /// Builds one HTML page with Subject, From, Date, To and CC headers, inserted as they are,
        /// then an attachment name list when enabled (saving each file into AttFolder), a rule, and
        /// the message body.
        /// </summary>
        private string returnHTML(Aspose.Email.Mail.MailMessage mailMessage, string AttFolder)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("<!DOCTYPE html><html lang=\"en\"><head><html><head>");
            sb.AppendLine("</head><body>" + "<span style='line-height:150%;font-size:16px;font-weight:bold;font-family:verdana;margin-bottom:10px'>Subject:  </span>" + "<span style='line-height:150%;font-size:18px;font-weight:300;font-family:verdana;margin-bottom:10px'>" + mailMessage.Subject + "</span><br />");
            sb.AppendLine("<span style='line-height:150%;font-size:16px;font-weight:bold;font-family:verdana;margin-bottom:10px'>From:  </span>" + "<span style='line-height:150%;font-size:18px;font-weight:300;font-family:verdana;margin-bottom:10px'>" + mailMessage.From + "</span><br />");
            sb.AppendLine("<span style='line-height:150%;font-size:16px;font-weight:bold;font-family:verdana;margin-bottom:10px'>Date:  </span>" + "<span style='line-height:150%;font-size:18px;font-weight:300;font-family:verdana;margin-bottom:10px'>" + mailMessage.Date + "</span><br />");
            sb.AppendLine("<span style='line-height:150%;font-size:16px;font-weight:bold;font-family:verdana;margin-bottom:10px'>To:  </span>" + "<span style='line-height:150%;font-size:18px;font-weight:300;font-family:verdana;margin-bottom:10px'>" + mailMessage.To + "</span><br />");
            sb.AppendLine("<span style='line-height:150%;font-size:16px;font-weight:bold;font-family:verdana;margin-bottom:10px'>CC:  </span>" + "<span style='line-height:150%;font-size:18px;font-weight:300;font-family:verdana;margin-bottom:10px'>" + mailMessage.CC + "</span><br /><br />");

            // When attachments are enabled, each attachment is written to disk here as a side
            // effect of building the HTML.
            if (Program.IsSaveAttachments)
            {
                try
                {
                    if (mailMessage.Attachments.Count > 0)
                    {
                        sb.Append("<span style='line-height:150%;font-size:16px;font-weight:bold;font-family:verdana;margin-bottom:10px'>Attachments:  </span>");

                    }

                    foreach (Aspose.Email.Mail.Attachment item in mailMessage.Attachments)
                    {
                        string FileName = returnValidFileName(item.Name);

                        string FilePath = AttFolder + "\\" + FileName;

                        // Avoids overwriting a file already in the shared directory: if
                        // "report.pdf" exists, "report_1.pdf", "report_2.pdf" and so on are tried
                        // until one is free.
                        int countAttach = 1;
                        while (File.Exists(FilePath))
                        {
                            FileName = returnValidFileName(Path.GetFileNameWithoutExtension(item.Name)) + "_" + countAttach.ToString() + Path.GetExtension(item.Name);
                            FilePath = AttFolder + "\\" + FileName;
                            countAttach++;
                        }

                        try
                        {
                            sb.Append(FileName);
                        }
                        catch (Exception ex)
                        {
                            logText.AppendLine(ex.ToString());
                            File.WriteAllText(logFile, logText.ToString());
                        }

                        try
                        {
                            item.Save(FilePath);
                        }
                        catch (Exception ex)
                        {
                            logText.AppendLine(ex.ToString());
                            File.WriteAllText(logFile, logText.ToString());
                        }
                        sb.AppendLine("<br /><br />");
                    }
                }
                catch (Exception ex)
                {
                    logText.AppendLine(ex.ToString());
                    File.WriteAllText(logFile, logText.ToString());
                }
            }

            try
            {
                sb.AppendLine("<hr />");
                string HTMLBody = string.Empty;
                try
                {
                    // Falls back from HtmlBody to HtmlBodyText to plain Body when each is blank.
                    // If HtmlBody is null, Trim throws, the fallbacks are skipped and nothing is
                    // appended, because StringBuilder ignores a null string.
                    HTMLBody = mailMessage.HtmlBody;
                    if (HTMLBody.Trim() == string.Empty)
                    {
                        HTMLBody = mailMessage.HtmlBodyText;
                    }
                    if (HTMLBody.Trim() == string.Empty)
                    {
                        HTMLBody = mailMessage.Body;
                    }
                }
                catch (Exception ex)
                {
                    logText.AppendLine(ex.ToString());
                    File.WriteAllText(logFile, logText.ToString());
                }
                sb.Append(HTMLBody);
                sb.Append("</body></html>");
            }
            catch (Exception ex)
            {
                logText.AppendLine(ex.ToString());
                File.WriteAllText(logFile, logText.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Deletes, rather than replaces, every invalid file name or path character, e.g.
        /// "a:b?.txt" becomes "ab.txt"; a null name throws inside the try and comes back as an
        /// empty string.
        /// </summary>
        private string returnValidFileName(string filename)
        {
            try
            {
                string invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());

                for (int i = 0; i < invalidChars.Length; i++)
                {
                    filename = filename.Replace(invalidChars[i].ToString(), "");
                }
                return filename;
            }
            catch { }
            return string.Empty;

        }

        /// <summary>
        /// Saves through the library's default MHTML options; the attachment checkbox has no effect
        /// on this format.
        /// </summary>
        private void SaveMHTML(Aspose.Email.Mail.MailMessage mailMessage, string fileName)
        {
            try
            {
                mailMessage.Save(fileName, Aspose.Email.Mail.SaveOptions.DefaultMhtml);
            }
            catch (Exception ex)
            {
                logText.AppendLine(ex.ToString());
                File.WriteAllText(logFile, logText.ToString());
            }
        }

        /// <summary>
        /// The dialog result is not checked, so txtOutput takes whatever SelectedPath holds after
        /// the dialog closes, including after a cancel.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowDialog();
            txtOutput.Text = folderBrowserDialog1.SelectedPath;
        }
    }
}
