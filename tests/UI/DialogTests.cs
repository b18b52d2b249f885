/*
 * Exercises the library's dialog wrappers on a live WinForms message loop: a data-table dialog
 * bound to a small table, file and folder dialogs that are configured but never shown, and a
 * screen capture written to a temporary file. Each test builds and disposes its own objects, so no
 * test depends on another's state.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CORE.Library.UI;
using Xunit;

namespace CORE.Tests.UI
{
    public class DialogTests
    {
        [Fact]
        public void ADataTableDialogShowsTheTableBelowTheLogoHeader()
        {
            // Three rows with a typed double column let the second row be checked for both its
            // text cell and its numeric cell without any conversion.
            var table = new DataTable("Probes");
            table.Columns.Add("Probe");
            table.Columns.Add("Speed (m/s)", typeof(double));
            table.Rows.Add("P1", 3.2);
            table.Rows.Add("P2", 5.8);
            table.Rows.Add("P3", 1.4);

            using (var dialog = new DataTableDialog())
            {
                dialog.dataGridView1.DataSource = table;
                dialog.Show();
                // Pumps pending window messages so layout and data binding finish before control
                // positions and grid rows are read.
                Application.DoEvents();

                var header = (PictureBox)dialog.Controls["header"];
                Assert.Equal(CORE.Library.Properties.Resources.CORE_logo_horizontal.Size, header.Image.Size);
                Assert.NotNull(CORE.Library.Properties.Resources.CORE_logo_square);
                // The header must end at or above the grid's top edge, and the grid must sit at
                // child index 0 in the form's control collection.
                Assert.True(header.Bottom <= dialog.dataGridView1.Top);
                Assert.Equal(0, dialog.Controls.GetChildIndex(dialog.dataGridView1));
                Assert.Equal("P2", dialog.dataGridView1.Rows[1].Cells[0].Value);
                Assert.Equal(5.8, dialog.dataGridView1.Rows[1].Cells[1].Value);
            }
        }

        [Fact]
        public void FileAndFolderDialogsKeepTheirSettingsUntilShown()
        {
            string folder = Path.GetTempPath();
            // The third argument is expected to turn on multiselect; since the dialog is never
            // shown, FileNames stays empty.
            var open = new CORE.Library.UI.OpenFileDialog(folder, FileFilters.CSV + "|" + FileFilters.allFiles, true);
            var save = new CORE.Library.UI.SaveFileDialog { Filter = FileFilters.Word, OverwritePrompt = false };
            var browser = new FolderBrowser { Description = "Case folder", SelectedPath = folder, ShowNewFolderButton = false };

            Assert.True(open.Multiselect);
            Assert.Equal(folder, open.InitialDirectory);
            Assert.Empty(open.FileNames);
            // The Word filter constant holds two description and pattern pairs joined by pipes.
            Assert.Equal("Word files (.doc)|*.doc|Word files (.docx)|*.docx", save.Filter);
            Assert.Equal(folder, browser.SelectedPath);
            // A filter string without a description|pattern pair is refused by the setter.
            Assert.Throws<ArgumentException>(() => save.Filter = "Text files");
        }

        [Fact]
        public void AScreenShotReplacesTheFileWithAPngOfTheWholeScreen()
        {
            string path = Path.Combine(Path.GetTempPath(), "core-screenshot.png");
            // Writing placeholder text first proves the capture overwrites an existing file rather
            // than only creating a new one.
            File.WriteAllText(path, "old");

            CORE.Library.UI.Screen.GetScreenShot(path);

            // The image is disposed before the delete because Image.FromFile keeps the file open
            // while the image lives.
            using (var image = Image.FromFile(path))
            {
                Assert.Equal(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size, image.Size);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
            }
            File.Delete(path);
        }
    }
}
