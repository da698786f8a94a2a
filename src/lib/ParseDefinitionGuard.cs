/*
 * Decides, when a parse definition is saved, which of its changed records must wait for approval,
 * records them in a database table, and answers whether an item is still waiting.
 * SetParseDefinitionItemRequiringApproval drives the flow. It first checks the current user's
 * authoring level, then loads the field types that need approval for the seller, then inserts one
 * pending row per qualifying record. Each query opens and closes its own connection from the
 * connection string given to the constructor, so no connection is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using PriceLister.PLCommonLib.Types;

namespace PLManager.lib
{
    public class ParseDefinitionGuard
    {
        private readonly string _connectionString;

        public ParseDefinitionGuard(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// True when the current user has a row with authoring level 1; only such users have their
        /// changes queued for approval.
        /// </summary>
        private bool IsUserRequiredApproval()
        {
            using (var connection = new SqlConnection(_connectionString))
            using (var command = connection.CreateCommand())
            {
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = "SELECT Username FROM dbo.ParseDefinitionAuthorLevel (NOLOCK) WHERE Username = @username AND AuthoringLevel = 1;";
                command.Parameters.AddWithValue("@username", AuthenticatedUser.CurrentUser.UserName);

                connection.Open();
                using (var reader = command.ExecuteReader())
                    return reader.HasRows;
            }
        }

        /// <summary>
        /// Returns the field type ids configured for this seller plus those with a null seller,
        /// which apply to every seller; the set drops an id listed for both.
        /// </summary>
        private HashSet<int> GetParseDefinitionTypesRequiringApproval(int sellerId)
        {
            var result = new List<int>();

            using (var connection = new SqlConnection(_connectionString))
            using (var command = connection.CreateCommand())
            {
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = @"SELECT ParseDefinitionFieldTypeId FROM dbo.ParseDefinitionTypesRequiringApproval (NOLOCK) WHERE SellerId = @sellerId or SellerId is null";
                command.Parameters.AddWithValue("@sellerId", sellerId);

                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(reader.GetInt32(0));
                    }
                }
            }

            return new HashSet<int>(result);
        }

        private void InsertParseDefinitionItemRequiringApproval(int parseDefinitionItemId, string requestedBy)
        {
            using (var connection = new SqlConnection(_connectionString))
            using (var command = connection.CreateCommand())
            {
                command.CommandType = System.Data.CommandType.Text;
                // The existence check skips the insert when the item already has a pending row, so
                // saving the same change again adds no second row.
                command.CommandText = @"IF NOT EXISTS (SELECT 1 FROM dbo.ParseDefinitionItemRequiringApproval (NOLOCK) WHERE ParseDefinitionItemId = @parseDefinitionItemId)
                                              INSERT INTO dbo.ParseDefinitionItemRequiringApproval(ParseDefinitionItemId, RequestedBy, DateEntered) 
                                              VALUES(@parseDefinitionItemId, @requestedBy, GETDATE());";
                command.Parameters.AddWithValue("@parseDefinitionItemId", parseDefinitionItemId);
                command.Parameters.AddWithValue("@requestedBy", requestedBy);

                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// True when any pending approval row exists for the item.
        /// </summary>
        public bool IsWaitingApproval(int parseDefinitionItemId)
        {
            using (var connection = new SqlConnection(_connectionString))
            using (var command = connection.CreateCommand())
            {
                command.CommandType = System.Data.CommandType.Text;
                command.CommandText = @"SELECT 1 FROM dbo.ParseDefinitionItemRequiringApproval (NOLOCK) WHERE ParseDefinitionItemId = @parseDefinitionItemId;";
                command.Parameters.AddWithValue("@parseDefinitionItemId", parseDefinitionItemId);

                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    return reader.HasRows;
                }
            }
        }

        public void SetParseDefinitionItemRequiringApproval(ParseDefinition parseDefinition)
        {
            // Users without authoring level 1 skip the whole check, so nothing is queued for them.
            if (!IsUserRequiredApproval()) return;

            var types = GetParseDefinitionTypesRequiringApproval(parseDefinition.RetailerID);
            for (int i = 0; i < parseDefinition.ParseDefinitionRecords.Length; i++)
            {
                var record = parseDefinition.ParseDefinitionRecords[i];
                // A record is queued only when it has changed and its field enum value, cast to
                // int, is among the loaded approval types; for example, a changed field of type 7
                // is queued only if 7 was loaded.
                if (record.HasChanged && types.Contains((int)record.ParseDefinitionField))
                {
                    InsertParseDefinitionItemRequiringApproval(record.ParseDefinitionItemID, AuthenticatedUser.CurrentUser.UserName);
                }
            }
        }
    }
}
