/*
 * Holds a folder name and a parent string as plain settable properties.
 */
namespace PST_Mailbox_Convertor
{
    public class FolderInfoClass
    {
        public string FolderName
        {
            get;
            set;
        }
        public string Parent
        {
            get;
            set;
        }
    }
}
