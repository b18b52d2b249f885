using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CORE.Library.IO
{
    public class CsvReader
    {
        public static List<string[]> ReadCSVFile(string path)
        {
            var returnList = new List<string[]>();

            // Open the file for reading
            using (var reader = new StreamReader(path))
            {
                // Read lines, splitting each by use of a comma and store it in the row variable
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Empty fields are dropped, so the values after an empty field shift left, and
                    // a blank line gives an empty array.
                    var row = line.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    returnList.Add(row);
                }
            }

            return returnList;
        }

        public static void WriteCSVFile(List<string[]> data, string path)
        {
            // Overwrites any existing file. Values are joined with commas and written as they are,
            // with no quoting or escaping.
            using (StreamWriter file = new StreamWriter(path))
            {
                foreach (var item in data)
                {
                    StringBuilder sb = new StringBuilder();

                    for (int i = 0; i < item.Length; i++)
                    {
                        sb.Append(item[i]);

                        if (i < item.Length - 1)
                        {
                            sb.Append(",");
                        }
                    }

                    file.WriteLine(sb.ToString());

                    // Could be very alot off calls to the file system so flushing the file stream after
                    // writing a row could be a good idea
                    file.Flush();
                }
            }
        }
    }
}
