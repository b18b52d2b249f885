using System.Windows.Forms;

namespace CORE.Library.UI {
    /// <summary>
    /// A custom wrapper built around the basic windows OpenFileDialog to allow for easier
    /// customization and default settings
    /// </summary>
    public class OpenFileDialog {
        /// <summary>
        /// Every property reads or writes this inner dialog directly, so settings made before
        /// ShowDialog take effect on the next display.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog dialog;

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
        /// Get or Set the current Multiselect state
        /// </summary>
        public bool Multiselect {
            // When false, FileNames still holds at most one entry.
            get { return dialog.Multiselect; }
            set { dialog.Multiselect = value; }
        }

        /// <summary>
        /// Get an array of the file names from the previous selection
        /// </summary>
        public string[] FileNames {
            // Empty until a selection has been confirmed; keeps the last confirmed selection until
            // the next one.
            get { return dialog.FileNames; }
        }

        /// <summary>
        /// Creats a generic OpenFileDialog
        /// </summary>
        public OpenFileDialog() {
            this.dialog = new System.Windows.Forms.OpenFileDialog();
        }

        /// <summary>
        /// Creates an OpenFileDialog
        /// </summary>
        /// <param name="initialDirectory">the initial directory on open</param>
        /// <param name="filter">the filter file pattern that will be used</param>
        /// <param name="multiselect">true if user can select multiple options</param>
        public OpenFileDialog(string initialDirectory, string filter, bool multiselect) {
            // Object initializer sets the same three properties the public setters expose.
            this.dialog = new System.Windows.Forms.OpenFileDialog() {
                Filter = filter,
                Multiselect = multiselect,
                InitialDirectory = initialDirectory
            };
        }

        /// <summary>
        /// Opens the OpenFileDialog
        /// </summary>
        public DialogResult ShowDialog() {
            // Blocks until the user closes the dialog; check for DialogResult.OK before reading
            // FileNames.
            return dialog.ShowDialog();
        }
    }
}
