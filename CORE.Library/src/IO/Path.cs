/*
 * Walks directory trees recursively, either to fill a Windows Forms tree with matching files or to
 * find a file by name, and adds helpers that save an object as JSON text and read a whole text
 * file.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CORE.Library.IO
{
    /// <summary>
    /// Some common file searching/cataloging methods.
    /// </summary>
    public class Path
    {
        public static void walkSubTree(string directory, string suffix, TreeNode tn, List<string> listOfAllItems)
        {
            foreach (string filename in System.IO.Directory.GetFiles(directory))
            {
                // if the file has the given suffix
                // add the node and a relative tag on this node
                if (System.IO.Path.GetExtension(filename).Contains(suffix))
                {
                    // The extension test is a substring match, so a suffix of "cs" also accepts
                    // ".csv"; the node shows the bare file name and keeps the full path in its
                    // Tag.
                    TreeNode newNode = new TreeNode();
                    newNode.Text = System.IO.Path.GetFileNameWithoutExtension(filename);
                    newNode.Tag = filename;
                    tn.Nodes.Add(newNode);

                    // The shared list skips duplicate paths, but a node is still added each time.
                    if (!listOfAllItems.Contains(filename))
                        listOfAllItems.Add(filename);
                }
            }

            // iterate over subdirectories
            foreach (string d in Directory.GetDirectories(directory))
            {
                string[] dSplit = d.Split('\\');
                TreeNode newNode = new TreeNode(dSplit[dSplit.Length - 1]);
                tn.Nodes.Add(newNode);
                walkSubTree(d, suffix, newNode, listOfAllItems);
            }
        }

        public static void FindFileInDirectoryTree(string directory, string fileName, ref string foundFile)
        {
            // return the file
            foreach (string filename in System.IO.Directory.GetFiles(directory))
            {
                // Names also match by substring, and a match at this level returns before any
                // subdirectory is searched.
                if (System.IO.Path.GetFileName(filename).Contains(fileName))
                {
                    foundFile = filename;
                    return;
                }
            }

            // iterate over subdirectories
            foreach (string d in Directory.GetDirectories(directory))
            {
                Console.WriteLine(d);
                // Every subdirectory is searched in turn, so a match in a later one overwrites an
                // earlier one; with no match foundFile keeps its incoming value.
                FindFileInDirectoryTree(d, fileName, ref foundFile);
            }
        }

        public static bool SaveObjectAsJsonFile(string path, object data)
        {
            try
            {
                using (StreamWriter file = File.CreateText(path))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    serializer.Serialize(file, data);
                    return true;
                }
            }
            catch
            {
                // A bad path and a failed serialization both end here, so the method never returns
                // false.
                throw new IOException("Couldn't save the file. Either the serialization went wrong or the path is invalid.");
            }
        }

        public static string ReadTextFile(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
