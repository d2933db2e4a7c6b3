namespace PST_Mailbox_Convertor
{
    partial class ConvertForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("~MAPISP(internal)");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Common Views");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Drizzle");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Finder");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Calender");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Contacts");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Delete Items");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Drafts");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("EZ Anti-Spam");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Journal");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Junk E-Mail");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Notes");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Outbox");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Send Items");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Conflicts");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Local Failure");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Server Failure");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("SyncIssue", new System.Windows.Forms.TreeNode[] {
            treeNode15,
            treeNode16,
            treeNode17});
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Task");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("IPM_SUBTREE", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode18,
            treeNode19});
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Shortcuts");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Views");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Root-MailBox", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode20,
            treeNode21,
            treeNode22});
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Root-Public");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Select PST File", new System.Windows.Forms.TreeNode[] {
            treeNode23,
            treeNode24});
            this.label1 = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnConvertNow = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.treeViewLeftMenu = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblMess = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.rdPDF = new System.Windows.Forms.RadioButton();
            this.rdHTML = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdMHTML = new System.Windows.Forms.RadioButton();
            this.isIgnoreEmpty = new System.Windows.Forms.CheckBox();
            this.rdCompleted = new System.Windows.Forms.RadioButton();
            this.rdSelected = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkAttachment = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Teal;
            this.label1.Location = new System.Drawing.Point(287, 290);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(153, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Select Output Location";
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(290, 307);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(481, 20);
            this.txtOutput.TabIndex = 12;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.ForeColor = System.Drawing.Color.Teal;
            this.btnBrowse.Location = new System.Drawing.Point(659, 333);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(112, 30);
            this.btnBrowse.TabIndex = 13;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnConvertNow
            // 
            this.btnConvertNow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConvertNow.ForeColor = System.Drawing.Color.Teal;
            this.btnConvertNow.Image = ((System.Drawing.Image)(resources.GetObject("btnConvertNow.Image")));
            this.btnConvertNow.Location = new System.Drawing.Point(491, 417);
            this.btnConvertNow.Name = "btnConvertNow";
            this.btnConvertNow.Size = new System.Drawing.Size(121, 30);
            this.btnConvertNow.TabIndex = 15;
            this.btnConvertNow.Text = "Convert Now";
            this.btnConvertNow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConvertNow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConvertNow.UseVisualStyleBackColor = true;
            this.btnConvertNow.Click += new System.EventHandler(this.btnConvertNow_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Personal Storage File (*.pst)|*.pst";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(324, 387);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(438, 13);
            this.progressBar1.TabIndex = 16;
            // 
            // treeViewLeftMenu
            // 
            this.treeViewLeftMenu.BackColor = System.Drawing.Color.White;
            this.treeViewLeftMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewLeftMenu.CheckBoxes = true;
            this.treeViewLeftMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewLeftMenu.ForeColor = System.Drawing.Color.Black;
            this.treeViewLeftMenu.FullRowSelect = true;
            this.treeViewLeftMenu.HideSelection = false;
            this.treeViewLeftMenu.HotTracking = true;
            this.treeViewLeftMenu.ImageIndex = 0;
            this.treeViewLeftMenu.ImageList = this.imageList1;
            this.treeViewLeftMenu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.treeViewLeftMenu.Indent = 15;
            this.treeViewLeftMenu.Location = new System.Drawing.Point(8, 8);
            this.treeViewLeftMenu.Name = "treeViewLeftMenu";
            treeNode1.Name = "~MAPISP(internal)";
            treeNode1.Text = "~MAPISP(internal)";
            treeNode2.Name = "CommonViews";
            treeNode2.Text = "Common Views";
            treeNode3.Name = "Drizzle";
            treeNode3.Text = "Drizzle";
            treeNode4.Name = "Finder";
            treeNode4.Text = "Finder";
            treeNode5.Name = "Calender";
            treeNode5.Text = "Calender";
            treeNode6.Name = "Contacts";
            treeNode6.Text = "Contacts";
            treeNode7.Name = "DeleteItems";
            treeNode7.Text = "Delete Items";
            treeNode8.Name = "Drafts";
            treeNode8.Text = "Drafts";
            treeNode9.Name = "EZAnti-Spam";
            treeNode9.Text = "EZ Anti-Spam";
            treeNode10.Name = "Journal";
            treeNode10.Text = "Journal";
            treeNode11.Name = "JunkE-Mail";
            treeNode11.Text = "Junk E-Mail";
            treeNode12.Name = "Notes";
            treeNode12.Text = "Notes";
            treeNode13.Name = "Outbox";
            treeNode13.Text = "Outbox";
            treeNode14.Name = "SendItems";
            treeNode14.Text = "Send Items";
            treeNode15.Name = "Conflicts";
            treeNode15.Text = "Conflicts";
            treeNode16.Name = "LocalFailure";
            treeNode16.Text = "Local Failure";
            treeNode17.Name = "ServerFailure";
            treeNode17.Text = "Server Failure";
            treeNode18.Name = "SyncIssue";
            treeNode18.Text = "SyncIssue";
            treeNode19.Name = "Task";
            treeNode19.Text = "Task";
            treeNode20.Name = "IPM_SUBTREE";
            treeNode20.Text = "IPM_SUBTREE";
            treeNode21.Name = "Shortcuts";
            treeNode21.Text = "Shortcuts";
            treeNode22.Name = "Views";
            treeNode22.Text = "Views";
            treeNode23.Name = "RootMailBox";
            treeNode23.Text = "Root-MailBox";
            treeNode24.Name = "RootPublic";
            treeNode24.Text = "Root-Public";
            treeNode25.Name = "MainLabel";
            treeNode25.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            treeNode25.Text = "Select PST File";
            this.treeViewLeftMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode25});
            this.treeViewLeftMenu.RightToLeftLayout = true;
            this.treeViewLeftMenu.SelectedImageIndex = 0;
            this.treeViewLeftMenu.Size = new System.Drawing.Size(271, 445);
            this.treeViewLeftMenu.TabIndex = 17;
            this.treeViewLeftMenu.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewLeftMenu_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "browse.png");
            this.imageList1.Images.SetKeyName(1, "1454350782_contact-new.png");
            this.imageList1.Images.SetKeyName(2, "1454350808_calendar-clock.png");
            this.imageList1.Images.SetKeyName(3, "1454350864_tasks.png");
            this.imageList1.Images.SetKeyName(4, "journal.png");
            this.imageList1.Images.SetKeyName(5, "notes.png");
            this.imageList1.Images.SetKeyName(6, "rss.png");
            // 
            // lblMess
            // 
            this.lblMess.AutoSize = true;
            this.lblMess.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMess.ForeColor = System.Drawing.Color.Teal;
            this.lblMess.Location = new System.Drawing.Point(420, 369);
            this.lblMess.Name = "lblMess";
            this.lblMess.Size = new System.Drawing.Size(0, 13);
            this.lblMess.TabIndex = 47;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "NSF File Format (*.nsf)|*.nsf";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(324, 387);
            this.progressBar2.MarqueeAnimationSpeed = 1;
            this.progressBar2.Maximum = 1;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(438, 13);
            this.progressBar2.Step = 1;
            this.progressBar2.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar2.TabIndex = 48;
            this.progressBar2.Visible = false;
            // 
            // rdPDF
            // 
            this.rdPDF.AutoSize = true;
            this.rdPDF.Checked = true;
            this.rdPDF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdPDF.ForeColor = System.Drawing.Color.Teal;
            this.rdPDF.Location = new System.Drawing.Point(13, 26);
            this.rdPDF.Name = "rdPDF";
            this.rdPDF.Size = new System.Drawing.Size(181, 17);
            this.rdPDF.TabIndex = 8;
            this.rdPDF.TabStop = true;
            this.rdPDF.Text = "Export PDF Files (*.pdf)";
            this.rdPDF.UseVisualStyleBackColor = true;
            // 
            // rdHTML
            // 
            this.rdHTML.AutoSize = true;
            this.rdHTML.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdHTML.ForeColor = System.Drawing.Color.Teal;
            this.rdHTML.Location = new System.Drawing.Point(13, 62);
            this.rdHTML.Name = "rdHTML";
            this.rdHTML.Size = new System.Drawing.Size(199, 17);
            this.rdHTML.TabIndex = 3;
            this.rdHTML.Text = "HTML File  Format (*.html)";
            this.rdHTML.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdMHTML);
            this.groupBox2.Controls.Add(this.rdPDF);
            this.groupBox2.Controls.Add(this.rdHTML);
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.Teal;
            this.groupBox2.Location = new System.Drawing.Point(285, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(239, 127);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Export Type";
            // 
            // rdMHTML
            // 
            this.rdMHTML.AutoSize = true;
            this.rdMHTML.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdMHTML.ForeColor = System.Drawing.Color.Teal;
            this.rdMHTML.Location = new System.Drawing.Point(13, 98);
            this.rdMHTML.Name = "rdMHTML";
            this.rdMHTML.Size = new System.Drawing.Size(221, 17);
            this.rdMHTML.TabIndex = 9;
            this.rdMHTML.Text = "MHTML File  Format (*.mhtml)";
            this.rdMHTML.UseVisualStyleBackColor = true;
            // 
            // isIgnoreEmpty
            // 
            this.isIgnoreEmpty.AutoSize = true;
            this.isIgnoreEmpty.Checked = true;
            this.isIgnoreEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isIgnoreEmpty.Location = new System.Drawing.Point(19, 94);
            this.isIgnoreEmpty.Name = "isIgnoreEmpty";
            this.isIgnoreEmpty.Size = new System.Drawing.Size(168, 17);
            this.isIgnoreEmpty.TabIndex = 5;
            this.isIgnoreEmpty.Text = "Ignore Empty Folders";
            this.isIgnoreEmpty.UseVisualStyleBackColor = true;
            // 
            // rdCompleted
            // 
            this.rdCompleted.AutoSize = true;
            this.rdCompleted.Checked = true;
            this.rdCompleted.Location = new System.Drawing.Point(19, 21);
            this.rdCompleted.Name = "rdCompleted";
            this.rdCompleted.Size = new System.Drawing.Size(142, 17);
            this.rdCompleted.TabIndex = 3;
            this.rdCompleted.TabStop = true;
            this.rdCompleted.Text = "Complete PST File";
            this.rdCompleted.UseVisualStyleBackColor = true;
            // 
            // rdSelected
            // 
            this.rdSelected.AutoSize = true;
            this.rdSelected.Location = new System.Drawing.Point(19, 57);
            this.rdSelected.Name = "rdSelected";
            this.rdSelected.Size = new System.Drawing.Size(134, 17);
            this.rdSelected.TabIndex = 4;
            this.rdSelected.Text = "Selected Folders";
            this.rdSelected.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.Teal;
            this.groupBox1.Location = new System.Drawing.Point(285, 138);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(487, 107);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(468, 78);
            this.label2.TabIndex = 0;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.isIgnoreEmpty);
            this.groupBox3.Controls.Add(this.rdCompleted);
            this.groupBox3.Controls.Add(this.rdSelected);
            this.groupBox3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.Teal;
            this.groupBox3.Location = new System.Drawing.Point(530, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(220, 125);
            this.groupBox3.TabIndex = 52;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Select Type";
            // 
            // chkAttachment
            // 
            this.chkAttachment.AutoSize = true;
            this.chkAttachment.Checked = true;
            this.chkAttachment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAttachment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkAttachment.ForeColor = System.Drawing.Color.Teal;
            this.chkAttachment.Location = new System.Drawing.Point(298, 258);
            this.chkAttachment.Name = "chkAttachment";
            this.chkAttachment.Size = new System.Drawing.Size(295, 17);
            this.chkAttachment.TabIndex = 53;
            this.chkAttachment.Text = "Show Attachment Name in PDF/HTML File";
            this.chkAttachment.UseVisualStyleBackColor = true;
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(774, 465);
            this.Controls.Add(this.chkAttachment);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.lblMess);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.treeViewLeftMenu);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnConvertNow);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Options";
            this.Load += new System.EventHandler(this.ConvertForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConvertForm_FormClosing);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Button btnBrowse;

        private System.Windows.Forms.Button btnConvertNow;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TreeView treeViewLeftMenu;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblMess;

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.RadioButton rdPDF;
        private System.Windows.Forms.RadioButton rdHTML;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdMHTML;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox isIgnoreEmpty;
        private System.Windows.Forms.RadioButton rdCompleted;
        private System.Windows.Forms.RadioButton rdSelected;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkAttachment;
    }
}
