/*
 * Exercises the library's file helpers: the CSV reader and writer, the directory walk and search,
 * JSON saving with text reading, and the Zip packager. Each test gets a fresh temp directory,
 * since xUnit builds a new instance per test, and Dispose deletes it with all its contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Windows.Forms;
using CORE.Library.IO;
using Xunit;
using Path = System.IO.Path;

namespace CORE.Tests.Library
{
    public class IOTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" form gives a unique folder name with no dashes.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>
        /// Creates any missing parent folders, writes the text and returns the full path, so tests
        /// can compare against paths the library reports.
        /// </summary>
        private string Write(string relative, string text)
        {
            string path = Path.Combine(dir, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void CsvRowsReadBackAsWrittenAndEmptyFieldsAreDropped()
        {
            string path = Path.Combine(dir, "rows.csv");
            // The second row has an empty middle field, which must be missing from the row read
            // back: c, d.
            CsvReader.WriteCSVFile(new List<string[]> { new[] { "a", "b" }, new[] { "c", "", "d" } }, path);
            List<string[]> rows = CsvReader.ReadCSVFile(path);
            Assert.Equal(new[] { "a", "b" }, rows[0]);
            Assert.Equal(new[] { "c", "d" }, rows[1]);
        }

        [Fact]
        public void DirectoryTreesAreWalkedAndSearched()
        {
            string top = Write("top.json", "{}");
            string nested = Write(Path.Combine("sub", "deep.json"), "{}");
            Write(Path.Combine("sub", "notes.txt"), "");

            var root = new TreeNode();
            var all = new List<string>();
            // Only .json files are collected, files in the top folder come before those in
            // subfolders, and notes.txt is skipped.
            CORE.Library.IO.Path.walkSubTree(dir, ".json", root, all);
            Assert.Equal(new[] { top, nested }, all);
            // A file node shows its name without the extension and keeps its full path in Tag,
            // while the folder node's text ends with the folder name.
            Assert.Equal("top", root.Nodes[0].Text);
            Assert.Equal(top, root.Nodes[0].Tag);
            Assert.EndsWith("sub", root.Nodes[1].Text);
            Assert.Equal("deep", root.Nodes[1].Nodes.Cast<TreeNode>().Single().Text);

            string found = null;
            // The search matches a name given without its extension and writes the path into the
            // ref argument.
            CORE.Library.IO.Path.FindFileInDirectoryTree(dir, "deep", ref found);
            Assert.Equal(nested, found);
            found = "unchanged";
            // When nothing matches, the ref argument keeps the value it had.
            CORE.Library.IO.Path.FindFileInDirectoryTree(dir, "missing", ref found);
            Assert.Equal("unchanged", found);
        }

        [Fact]
        public void ObjectsAreSavedAsJsonAndReadAsText()
        {
            string path = Path.Combine(dir, "data.json");
            // The anonymous object is written as compact JSON with no spaces, and the helper
            // reports success with true.
            Assert.True(CORE.Library.IO.Path.SaveObjectAsJsonFile(path, new { Name = "wind", Speed = 12 }));
            Assert.Equal("{\"Name\":\"wind\",\"Speed\":12}", CORE.Library.IO.Path.ReadTextFile(path));
            // A target folder that does not exist makes the save throw IOException rather than
            // return false.
            Assert.Throws<IOException>(() => CORE.Library.IO.Path.SaveObjectAsJsonFile(Path.Combine(dir, "none", "x.json"), 1));
        }

        [Fact]
        public void FilesAreZippedIntoAPackageAndReadBack()
        {
            string package = Path.Combine(dir, "files.zip");
            // Two files named a.txt in different folders, an empty b.txt and a path that does not
            // exist are added.
            var zip = new Zip(package);
            zip.Add(Write("a.txt", "first"));
            zip.Add(Write(Path.Combine("sub", "a.txt"), "replaced"));
            zip.Add(Write("b.txt", ""));
            zip.Add(Path.Combine(dir, "missing.txt"));
            // The missing file is not added, so Files holds 3 entries.
            Assert.Equal(3, zip.Files.Count);

            using (Package read = Package.Open(package, FileMode.Open, FileAccess.Read))
            {
                // Reads every part of the package into text, keyed by part URI.
                var parts = read.GetParts().ToDictionary(p => p.Uri.ToString(), p => new StreamReader(p.GetStream()).ReadToEnd());
                // The two a.txt files map to one part, so the package holds 2 parts, and the later
                // add, "replaced", is what it contains.
                Assert.Equal(2, parts.Count);
                Assert.Equal("replaced", parts.Single(p => p.Key.EndsWith("a.txt")).Value);
                Assert.Equal("", parts.Single(p => p.Key.EndsWith("b.txt")).Value);
            }
        }
    }
}
