/*
 * Wraps a single FolderBrowserDialog created in the constructor. Each property reads or writes
 * straight through to that dialog, ShowDialog returns its result, and afterwards SelectedPath
 * holds the chosen folder.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CORE.Library.UI
{
    public class FolderBrowser
    {
        /// <summary>
        /// The same dialog instance serves every ShowDialog call, so settings such as SelectedPath
        /// carry over from one call to the next.
        /// </summary>
        private FolderBrowserDialog dialog;

        public string Description
        {
            get
            {
                return dialog.Description;
            }
            set
            {
                dialog.Description = value;
            }
        }

        public string SelectedPath
        {
            get
            {
                return dialog.SelectedPath;
            }
            set
            {
                dialog.SelectedPath = value;
            }
        }

        public bool ShowNewFolderButton
        {
            get
            {
                return dialog.ShowNewFolderButton;
            }
            set
            {
                dialog.ShowNewFolderButton = value;
            }
        }

        public FolderBrowser()
        {
            this.dialog = new FolderBrowserDialog();
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }


    }
}
