/*
 * Asks a MySQL usage-statistics table for one application's tools, ranked by how many rows each
 * has, and returns at most max names, most used first. SAP and Etabs match the pattern
 * CORE.CSI.SAP.% or CORE.CSI.Etabs.%, other applications CORE.Revit.% and so on.
 */
using System;
using System.Collections.Generic;

namespace CORE.Library.Datalog
{
    [Obsolete("Deprecated Class : May 3, 2023 Security Updates.")]
    public class Popularity
    {
        public static List<string> Get(Application application, int max)
        {
            string prefix = application == Application.SAP || application == Application.Etabs ? @"CSI." : @"";
            MySQLClient client = new MySQLClient(@"coredev");
            string query = string.Format(@"SELECT TOOL, COUNT(*) as CTR FROM usagestatistics WHERE TOOL LIKE ""CORE.{1}{0}.%""  GROUP BY TOOL ORDER BY CTR DESC;", application.ToString(), prefix);
            System.Data.DataTable table = client.Query(query);

            // Lowering max to the row count keeps the loop inside the table; a max of zero or less
            // gives an empty list.
            if (table.Rows.Count < max)
            {
                max = table.Rows.Count;
            }

            List<string> tools = new List<string>();
            for (int i = 0; i < max; i++)
            {
                tools.Add(table.Rows[i][0].ToString());
            }

            return tools;
        }
    }
}
