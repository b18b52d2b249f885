using System.Windows.Forms;

namespace CORE.Library.UI {
    /// <summary>
    /// A custom wrapper built around the basic windows SaveFileDialog to allow for easier
    /// customization and default settings
    /// </summary>
    public class SaveFileDialog {
        /// <summary>
        /// Every property reads or writes this inner dialog directly, so settings made before
        /// ShowDialog take effect on the next display.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog dialog;

        /// <summary>
        /// Get or Set the current filter
        /// </summary>
        public string Filter {
            // Uses the Windows Forms pattern "Label|*.ext|Label2|*.ext2"; a malformed value throws
            // when set.
            get { return dialog.Filter; }
            set { dialog.Filter = value; }
        }

        /// <summary>
        /// Get or Set the current initial directory
        /// </summary>
        public string InitialDirectory {
            get { return dialog.InitialDirectory; }
            set { dialog.InitialDirectory = value; }
        }

        /// <summary>
        /// Get or Set the current OverwritePrompt state
        /// </summary>
        public bool OverwritePrompt {
            // When true, the user must confirm before choosing a file that already exists.
            get { return dialog.OverwritePrompt; }
            set { dialog.OverwritePrompt = value; }
        }

        /// <summary>
        /// Get an array of the file names from the previous selection
        /// </summary>
        public string[] FileNames {
            // A save dialog yields at most one name; the array is empty until a selection is
            // confirmed.
            get { return dialog.FileNames; }
        }

        /// <summary>
        /// Creats a generic SaveFileDialog
        /// </summary>
        public SaveFileDialog() {
            this.dialog = new System.Windows.Forms.SaveFileDialog();
        }

        /// <summary>
        /// Creates an SaveFileDialog
        /// </summary>
        /// <param name="initialDirectory">the initial directory on open</param>
        /// <param name="filter">the filter file pattern that will be used</param>
        /// <param name="overwritePrompt">true if user is asked before an existing file is overwritten</param>
        public SaveFileDialog(string initialDirectory, string filter, bool overwritePrompt) {
            // Object initializer sets the same three properties the public setters expose.
            this.dialog = new System.Windows.Forms.SaveFileDialog() {
                Filter = filter,
                OverwritePrompt = overwritePrompt,
                InitialDirectory = initialDirectory
            };
        }

        /// <summary>
        /// Opens the SaveFileDialog
        /// </summary>
        public DialogResult ShowDialog() {
            // Blocks until the user closes the dialog; check for DialogResult.OK before reading
            // FileNames.
            return dialog.ShowDialog();
        }
    }
}
