using System.Data;

namespace CapacityManagement.DataAcess
{
    /// <summary>
    /// Interface that runs commands on the database
    /// </summary>
    public interface IDbHelper
    {
        /// <summary>
        /// Get an open connection to database
        /// </summary>
        IDbConnection GetConnection();

        IDbCommand GetCommand(string commandText, CommandType commandType, IDbConnection connection);

        void AddParameter(string name, object value, IDbCommand command);
    }
}
