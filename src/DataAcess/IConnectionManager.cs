using System.Data;

namespace CapacityManagement.DataAcess
{
    /// <summary>
    /// Interface that provides connections to the database
    /// </summary>
    public interface IConnectionManager
    {
        /// <summary>
        /// Get connection to database
        /// </summary>
        /// <returns>IDbConnection</returns>
        IDbConnection GetConnection();
    }
}
