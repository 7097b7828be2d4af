/*
 * Implements IDbHelper over an injected IConnectionManager: GetConnection returns an opened
 * connection, GetCommand builds a command bound to that connection, and AddParameter attaches
 * named values to that command. Nothing here disposes these objects.
 */
using System.Data;

namespace CapacityManagement.DataAcess
{
    public class MySqlDbHelper : IDbHelper
    {
        private readonly IConnectionManager _connectionManager;

        public MySqlDbHelper(IConnectionManager connectionManager)
        {
            _connectionManager = connectionManager;
        }

        public IDbConnection GetConnection()
        {
            IDbConnection connection = _connectionManager.GetConnection();
            // Opened before returning, so commands from GetCommand can run at once; an open
            // failure is thrown to the caller.
            connection.Open();
            return connection;
        }

        public IDbCommand GetCommand(string commandText, CommandType commandType, IDbConnection connection)
        {
            IDbCommand command = connection.CreateCommand();
            command.CommandText = commandText;
            command.CommandType = commandType;
            return command;
        }

        public void AddParameter(string name, object value, IDbCommand command)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
