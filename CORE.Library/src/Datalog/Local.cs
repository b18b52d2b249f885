/*
 * Keeps small text files in the user's roaming AppData folder, one per storage type and
 * application, listing full tool type names one per line. Append adds a name at the end, Get
 * returns the lines newest first, and Write replaces the whole file with a given list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CORE.Library.Datalog
{
    /// <summary>
    /// System class for handling local datalog files on the user's computer
    /// </summary>
    public class Local
    {
        /// <summary>
        /// Append drops one line only when the count equals this value exactly; duplicates are
        /// kept.
        /// </summary>
        static int Maximum = 10;
        static string Prefix = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\CORE.";
        static string Suffix = @".txt";
        public static void Append(System.Type tool, Application application, StorageType type)
        {
            // Favourites and Revit give AppData\CORE.Favourites.Revit.txt; Get and Write build the
            // same path.
            string path = Prefix + type.ToString() + @"." + application.ToString() + Suffix;

            List <string> lines = new List<string>();

            if (File.Exists(path))
            {
                lines = File.ReadAllLines(path).ToList();
            }

            if (lines.Count == Maximum)
            {
                // Removes the oldest entry, since new names are added at the end.
                lines.RemoveAt(0);
            }

            lines.Add(tool.FullName);
            File.WriteAllLines(path, lines);
        }

        public static List<string> Get(Application application, StorageType type)
        {
            string path = Prefix + type.ToString() + @"." + application.ToString() + Suffix;
            List<string> lines = new List<string>();

            if (File.Exists(path))
            {
                lines = File.ReadAllLines(path).ToList();
                // Reversed so the most recently appended name comes first; a missing file gives an
                // empty list.
                lines.Reverse();
            }

            return lines;
        }

        public static void Write(List<string> lines, Application application, StorageType type)
        {
            string path = Prefix + type.ToString() + @"." + application.ToString() + Suffix;
            File.WriteAllLines(path, lines);
        }
    }
}
