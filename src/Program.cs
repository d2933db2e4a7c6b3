/*
 * Starts the converter: the mailbox path comes from the first command-line argument or, failing
 * that, from a .pst file dialog. It is kept in MyPstFile and ConvertForm is run, while cancelling
 * the dialog ends the program with no form.
 */
using System;
using System.Windows.Forms;

namespace PST_Mailbox_Convertor
{
    public static class Program
    {
        public static string MyPstFile = string.Empty;
        public static bool IsSaveAttachments = false;

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                MyPstFile = args[0];
            }
            else
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Personal Storage File (*.pst)|*.pst";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                MyPstFile = openFileDialog.FileName;
            }
            Application.Run(new ConvertForm());
        }
    }
}
