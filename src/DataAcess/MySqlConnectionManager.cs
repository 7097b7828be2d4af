/*
 * Creates a new, unopened MySQL connection from the configured "CapacityManagement" connection
 * string on every call.
 */
using MySqlConnector;
using System.Configuration;
using System.Data;

namespace CapacityManagement.DataAcess
{
    public class MySqlConnectionManager : IConnectionManager
    {
        public IDbConnection GetConnection()
        {
            return new MySqlConnection(ConfigurationManager.ConnectionStrings["CapacityManagement"].ConnectionString);
        }
    }
}
