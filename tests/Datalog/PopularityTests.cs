/*
 * Seeds a usagestatistics table on a local MariaDB and checks that Popularity.Get ranks one
 * application's tools by how often they occur, capped at the requested count. It also checks that
 * Get returns nothing when CORE_DATALOG_DB_SERVER names an unreachable address.
 */
using System;
using CORE.Library.Datalog;
using MySql.Data.MySqlClient;
using Xunit;

#pragma warning disable CS0618 // Popularity is marked deprecated

namespace CORE.Tests.Datalog
{
    /// <summary>
    /// Against the MariaDB that test.sh starts, with the database and account that MySQLClient names.
    /// </summary>
    public class PopularityTests
    {
        [Fact]
        public void ToolsOfOneApplicationAreRankedByUseAndCappedAtTheRowCount()
        {
            // Popularity reads its server from this environment variable, which is process-wide
            // state, so each test sets it before querying.
            Environment.SetEnvironmentVariable("CORE_DATALOG_DB_SERVER", "127.0.0.1");
            using (MySqlConnection connection = new MySqlConnection("SERVER=127.0.0.1;DATABASE=coredev;UID=<DB_USER>;PASSWORD=<DB_PASSWORD>;"))
            {
                connection.Open();
                // Deleting every row first keeps the counts exact when the test is rerun.
                new MySqlCommand("CREATE TABLE IF NOT EXISTS usagestatistics (TOOL VARCHAR(255)); DELETE FROM usagestatistics;", connection).ExecuteNonQuery();
                // Walls appears twice so it outranks Grid; of the two names containing SAP, only
                // the CSI-prefixed one is returned for Application.SAP.
                foreach (string tool in new[] { "CORE.Revit.Grid", "CORE.Revit.Walls", "CORE.Revit.Walls", "CORE.CSI.SAP.Loads", "CORE.SAP.Loads" })
                {
                    MySqlCommand insert = new MySqlCommand("INSERT INTO usagestatistics (TOOL) VALUES (@tool);", connection);
                    insert.Parameters.AddWithValue("@tool", tool);
                    insert.ExecuteNonQuery();
                }
            }

            // A cap of 1 keeps only the most used tool, and a cap of 5 returns both Revit tools
            // without padding.
            Assert.Equal(new[] { "CORE.Revit.Walls" }, Popularity.Get(Application.Revit, 1));
            Assert.Equal(new[] { "CORE.Revit.Walls", "CORE.Revit.Grid" }, Popularity.Get(Application.Revit, 5));
            Assert.Equal(new[] { "CORE.CSI.SAP.Loads" }, Popularity.Get(Application.SAP, 5));
        }

        [Fact]
        public void AnUnreachableDatabaseGivesNoTools()
        {
            // Points the client at an address other than the test server, so the empty result
            // shows that a failed connection yields no tools instead of an exception.
            Environment.SetEnvironmentVariable("CORE_DATALOG_DB_SERVER", "127.0.0.2");

            Assert.Empty(Popularity.Get(Application.Revit, 5));
        }
    }
}
