/*
 * A plain data record of string fields and two integer fields, with no validation or behavior.
 */
namespace PST_Mailbox_Convertor
{
    public class InBoxJournalClass
    {
        public string FolderType { get; set; }
        public int Incr { get; set; }
        public int SNo { get; set; }
        public string To { get; set; }
        public string From { get; set; }
        public string Subject { get; set; }
        public string GUID { get; set; }
        public string Body { get; set; }
        public string Header { get; set; }
        public string Additional { get; set; }
        /// <summary>
        /// The date is kept as a string, so parsing and formatting happen outside this class.
        /// </summary>
        public string DDate { get; set; }
    }
}
