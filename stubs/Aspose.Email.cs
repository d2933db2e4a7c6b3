// Stand-in for Aspose.Email, a paid library: only the members that ConvertForm calls.
// It reads no real PST file but a plain stand-in format: a ZIP archive (named like a .pst) whose
// directories are the mailbox's folders and whose .eml files are its messages, parsed with MimeKit.
// The archive's root is the top folder; a directory entry with no .eml file in it is an empty folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using MimeKit;

namespace Aspose.Email.Outlook.Pst
{
    public class PersonalStorage : IDisposable
    {
        private ZipArchive archive;

        public FolderInfo RootFolder { get; private set; }

        public static PersonalStorage FromFile(string path)
        {
            PersonalStorage pst = new PersonalStorage();
            Stream stream = File.OpenRead(path);
            try
            {
                pst.archive = new ZipArchive(stream, ZipArchiveMode.Read);
            }
            catch (InvalidDataException)
            {
                stream.Dispose();
                throw new InvalidDataException("The file is not in PST format");
            }
            pst.RootFolder = new FolderInfo("Top of Personal Folders", null);
            foreach (ZipArchiveEntry entry in pst.archive.Entries)
            {
                FolderInfo folder = pst.RootFolder;
                string[] parts = entry.FullName.Split('/');
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    folder = folder.GetSubFolder(parts[i]) ?? folder.AddSubFolder(parts[i]);
                }
                if (entry.Name.EndsWith(".eml", StringComparison.OrdinalIgnoreCase))
                {
                    folder.Messages.Add(new MessageInfo(entry));
                }
            }
            return pst;
        }

        public MapiMessage ExtractMessage(MessageInfo messageInfo)
        {
            using (Stream stream = messageInfo.Entry.Open())
            {
                return new MapiMessage(MimeMessage.Load(stream));
            }
        }

        public void Dispose()
        {
            archive.Dispose();
        }
    }

    public class FolderInfo
    {
        private readonly FolderInfo parent;
        private readonly List<FolderInfo> subFolders = new List<FolderInfo>();
        internal readonly List<MessageInfo> Messages = new List<MessageInfo>();

        internal FolderInfo(string displayName, FolderInfo parent)
        {
            DisplayName = displayName;
            this.parent = parent;
        }

        public string DisplayName { get; private set; }

        public int ContentCount
        {
            get { return Messages.Count; }
        }

        public bool HasSubFolders
        {
            get { return subFolders.Count > 0; }
        }

        public FolderInfoCollection GetSubFolders()
        {
            return new FolderInfoCollection(subFolders);
        }

        public FolderInfo GetSubFolder(string name)
        {
            return subFolders.Find(folder => folder.DisplayName == name);
        }

        public MessageInfoCollection GetContents(int startIndex, int count)
        {
            return new MessageInfoCollection(Messages.Skip(startIndex).Take(count));
        }

        public MessageInfoCollection GetContents(bool all)
        {
            return new MessageInfoCollection(Messages);
        }

        public string RetrieveFullPath()
        {
            return (parent == null ? string.Empty : parent.RetrieveFullPath()) + "\\" + DisplayName;
        }

        internal FolderInfo AddSubFolder(string name)
        {
            FolderInfo folder = new FolderInfo(name, this);
            subFolders.Add(folder);
            return folder;
        }
    }

    public class FolderInfoCollection : List<FolderInfo>
    {
        internal FolderInfoCollection(IEnumerable<FolderInfo> folders) : base(folders)
        {
        }
    }

    public class MessageInfo
    {
        internal MessageInfo(ZipArchiveEntry entry)
        {
            Entry = entry;
        }

        internal ZipArchiveEntry Entry { get; private set; }
    }

    public class MessageInfoCollection : List<MessageInfo>
    {
        internal MessageInfoCollection(IEnumerable<MessageInfo> messages) : base(messages)
        {
        }
    }
}

namespace Aspose.Email.Outlook
{
    public class MapiMessage
    {
        internal MapiMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        internal MimeMessage Mime { get; private set; }

        public string MessageClass
        {
            // Fixed here for every message, whereas in Aspose.Email MessageClass returns the class
            // stored in the message, such as IPM.Contact for a contact.
            get { return "IPM.Note"; }
        }
    }

    public class MailMessageInterpretorFactory
    {
        public static readonly MailMessageInterpretorFactory Instance = new MailMessageInterpretorFactory();

        public MailMessageInterpretor GetIntepretor(string messageClass)
        {
            // The messageClass argument is ignored and every message gets the same mail
            // interpreter, whereas Aspose.Email chooses the interpreter by message class.
            return new MailMessageInterpretor();
        }
    }

    public class MailMessageInterpretor
    {
        public MailMessage Interpret(MapiMessage message)
        {
            return new MailMessage(message.Mime);
        }
    }
}

namespace Aspose.Email.Mail
{
    public class MailMessage
    {
        private readonly MimeMessage mime;

        internal MailMessage(MimeMessage mime)
        {
            this.mime = mime;
        }

        public string Subject
        {
            get { return mime.Subject ?? string.Empty; }
        }

        public string From
        {
            get { return Addresses(mime.From); }
        }

        public string To
        {
            get { return Addresses(mime.To); }
        }

        public string CC
        {
            get { return Addresses(mime.Cc); }
        }

        public DateTime Date
        {
            get { return mime.Date.DateTime; }
        }

        public string HtmlBody
        {
            get { return mime.HtmlBody ?? string.Empty; }
        }

        public string HtmlBodyText
        {
            get { return WebUtility.HtmlDecode(Regex.Replace(HtmlBody, "<[^>]*>", string.Empty)); }
        }

        public string Body
        {
            get { return mime.TextBody ?? string.Empty; }
        }

        public List<Attachment> Attachments
        {
            get { return mime.Attachments.OfType<MimePart>().Select(part => new Attachment(part)).ToList(); }
        }

        // Writes the message's headers and its HTML body (else its text body) as an MHTML document.
        public void Save(string fileName, SaveOptions options)
        {
            // The SaveOptions argument is ignored here, so every call writes this MIME document
            // whatever format is asked for; Aspose.Email picks the output format from the options
            // passed.
            MimeMessage document = new MimeMessage();
            document.From.AddRange(mime.From);
            document.To.AddRange(mime.To);
            document.Cc.AddRange(mime.Cc);
            document.Subject = Subject;
            document.Date = mime.Date;
            Multipart related = new Multipart("related");
            related.Add(HtmlBody.Length > 0 ? new TextPart("html") { Text = HtmlBody } : new TextPart("plain") { Text = Body });
            document.Body = related;
            document.WriteTo(fileName);
        }

        private static string Addresses(InternetAddressList list)
        {
            return string.Join(", ", list.Mailboxes.Select(mailbox => mailbox.Address));
        }
    }

    public class Attachment
    {
        private readonly MimePart part;

        internal Attachment(MimePart part)
        {
            this.part = part;
        }

        public string Name
        {
            get { return part.FileName; }
        }

        public void Save(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                part.Content.DecodeTo(stream);
            }
        }
    }

    public class SaveOptions
    {
        public static readonly SaveOptions DefaultMhtml = new SaveOptions();
    }
}
