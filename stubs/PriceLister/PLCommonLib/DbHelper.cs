// Stand-in for the maker's PriceLister.PLCommonLib.Lib.DbHelper: the database calls PLManager
// makes through it. Failures are recorded in the ErrorManager instead of thrown.
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using PriceLister.PLCommonLib.Types;

namespace PriceLister.PLCommonLib.Lib
{
    public class DbHelper
    {
        private readonly string _connectionString;
        private readonly ErrorManager _errorManager;

        public DbHelper() : this(ConfigurationManager.AppSettings["dbConnectionString"], new ErrorManager())
        {
        }

        public DbHelper(string connectionString, ref ErrorManager errorManager) : this(connectionString, errorManager)
        {
        }

        private DbHelper(string connectionString, ErrorManager errorManager)
        {
            _connectionString = connectionString;
            _errorManager = errorManager ?? new ErrorManager();
        }

        public DataTable GetActiveRetailerList()
        {
            return ExecuteCommand("spVendorList", 90);
        }

        public DataTable GetRawDataProviders()
        {
            return ExecuteCommand("CM.dbo.spRawDataSourceTypeList", 90);
        }

        public DataTable GetAllParseDefinitionsByRetailer(int retailerID)
        {
            return Fill(CommandType.Text,
                "SELECT ParseDefinitionName AS parseDefinitionName, DateModified AS dateModified, ParseDefinitionID AS parseDefinitionID FROM dbo.ParseDefinition2 WHERE RetailerID = @retailerID AND RecordStatus = 1 ORDER BY ParseDefinitionName",
                90, cmd => cmd.Parameters.AddWithValue("@retailerID", retailerID));
        }

        /// <summary>Copies the definition, its rule rows and logic rows, to the seller under the new name.</summary>
        public void CopyParseDefinition(int retailerID, Guid parseDefinitionID, string parseDefinitionName, string userName)
        {
            var errorManager = _errorManager;
            var helper = new ParseDefinitionHelper(_connectionString, ref errorManager);
            ParseDefinition pd = helper.GetParseDefinition(parseDefinitionID);
            if (pd == null)
                return;
            pd.ParseDefinitionID = Guid.Empty;
            pd.RetailerID = retailerID;
            pd.ParseDefinitionName = parseDefinitionName;
            pd.CurrentUser = userName;
            foreach (ParseDefinitionRecord record in pd.ParseDefinitionRecords)
                record.ParseDefinitionItemID = 0;
            foreach (ParseDefinitionLogicRecord logicRecord in pd.ParseDefinitionLogicRecords)
                logicRecord.ParseDefinitionLogicRecordID = 0;
            helper.SaveParseDefinition(pd);
        }

        public void DeleteParseDefinition(Guid parseDefinitionID, string userName)
        {
            Execute("UPDATE dbo.ParseDefinition2 SET RecordStatus = 0, ModifiedBy = @user, DateModified = GETDATE() WHERE ParseDefinitionID = @id",
                cmd => { cmd.Parameters.AddWithValue("@id", parseDefinitionID); cmd.Parameters.AddWithValue("@user", userName); });
        }

        public void DeleteParseDefinitionItem(int parseDefinitionItemID)
        {
            Execute("DELETE FROM dbo.ParseDefinitionItem WHERE ParseDefinitionItemID = @id",
                cmd => cmd.Parameters.AddWithValue("@id", parseDefinitionItemID));
        }

        public void DeleteParseLogicItem(int parseDefinitionLogicItemID)
        {
            Execute("DELETE FROM dbo.ParseDefinitionLogicItem WHERE ParseDefinitionLogicItemID = @id",
                cmd => cmd.Parameters.AddWithValue("@id", parseDefinitionLogicItemID));
        }

        /// <summary>Runs a stored procedure without parameters and returns its rows.</summary>
        public DataTable ExecuteCommand(string procedureName, int timeout)
        {
            return Fill(CommandType.StoredProcedure, procedureName, timeout, cmd => { });
        }

        private DataTable Fill(CommandType commandType, string commandText, int timeout, Action<SqlCommand> addParameters)
        {
            var dt = new DataTable();
            try
            {
                using (var conn = new SqlConnection(_connectionString))
                using (var cmd = new SqlCommand(commandText, conn) { CommandType = commandType, CommandTimeout = timeout })
                {
                    addParameters(cmd);
                    new SqlDataAdapter(cmd).Fill(dt);
                }
            }
            catch (Exception ex)
            {
                _errorManager.AddSystemError(ex.Message, string.Format("Error while running {0}", commandText), 0);
            }
            return dt;
        }

        private void Execute(string commandText, Action<SqlCommand> addParameters)
        {
            try
            {
                using (var conn = new SqlConnection(_connectionString))
                using (var cmd = new SqlCommand(commandText, conn))
                {
                    addParameters(cmd);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                _errorManager.AddSystemError(ex.Message, string.Format("Error while running {0}", commandText), 0);
            }
        }
    }
}
