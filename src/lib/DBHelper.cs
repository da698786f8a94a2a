/*
 * Runs SQL Server work for the manager: stored procedures for vendor lists, raw data providers,
 * per-retailer URLs, seller notes and content ID lists, plus inline SQL for parse-definition
 * approval and parse-definition test content. Every method opens its own connection from the
 * connection string passed to the constructor and closes it before returning. Methods therefore
 * share no connection or transaction and can be called in any order. Results come back as
 * DataTables, typed model lists, single values or nothing, and exceptions other than those in
 * GetPLManagerNotes reach the caller.
 */
using PriceLister.PLCommonLib;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace PLManager.lib
{
    public class DbHelper
    {
        private string dbConnectionString;
        private string dbConnectionStringPSOPS;
        private ErrorManager errorManager;
        /// <summary>
        /// Command timeout in seconds for the heavier reads; the URL, note and content-ID-by-seller
        /// procedures set 30 or 60 directly.
        /// </summary>
        private const int COMMAND_TIMEOUT = 90;

        /// <summary>
        /// Only the reference inside em is stored, so later reassigning the caller's variable is
        /// not seen here.
        /// </summary>
        public DbHelper(string dbConnString, ref ErrorManager em)
        {
            dbConnectionString = dbConnString;
            // If the PSOPSConnectionString setting is missing, AppSettings returns null and
            // ToString throws NullReferenceException, so construction fails.
            dbConnectionStringPSOPS = ConfigurationManager.AppSettings["PSOPSConnectionString"].ToString();
            errorManager = em;
        }

        /// <summary>
        /// Returns the rows of spVendorList untyped; the caller must know the column names the
        /// procedure produces.
        /// </summary>
        public DataTable GetActiveVendors()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = dbConnectionString;
            SqlCommand SqlComm = new SqlCommand();
            SqlDataAdapter SqlAdapt = new SqlDataAdapter();
            DataTable dt = new DataTable();
            try
            {
                SqlComm.CommandText = "spVendorList";
                SqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                SqlComm.CommandTimeout = COMMAND_TIMEOUT;
                SqlComm.Connection = conn;
                conn.Open();
                SqlAdapt.SelectCommand = SqlComm;
                // Fill leaves an already-open connection open, which is why the connection is
                // closed in finally even when Fill throws.
                SqlAdapt.Fill(dt);
            }
            finally
            {
                conn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Same vendor data as a typed list, read by column name from spVendorListNameID2_v2. All
        /// rows are read before the connection is disposed, so the caller can enumerate the result
        /// afterwards.
        /// </summary>
        public IEnumerable<types.RetailerModel> GetActiveVendors2()
        {
            var vendors = new List<types.RetailerModel>();
            using (SqlConnection conn = new SqlConnection(dbConnectionString))
            {
                using (SqlCommand command = conn.CreateCommand())
                {
                    command.CommandText = "spVendorListNameID2_v2";
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandTimeout = COMMAND_TIMEOUT;

                    conn.Open();

                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            var vendor = new types.RetailerModel();
                            // The value goes through ToString and int.Parse, so "42" gives 42,
                            // while a NULL retailerID becomes "" and throws FormatException.
                            vendor.RetailerId = int.Parse(reader["retailerID"].ToString());
                            // A NULL name or crawler version becomes an empty string, because
                            // DBNull's ToString is empty.
                            vendor.RetailerName = reader["retailerName"].ToString();
                            vendor.CrawlerVersion = reader["crawlerVersion"].ToString();
                            vendors.Add(vendor);
                        }
                    }
                }
            }

            return vendors;
        }

        public DataTable GetAllRawDataProviders()
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = dbConnectionString;
            SqlCommand SqlComm = new SqlCommand();
            SqlDataAdapter SqlAdapt = new SqlDataAdapter();
            DataTable dt = new DataTable();
            try
            {
                // The three-part name runs the procedure in the CM database on the same server,
                // whatever database the connection string names.
                SqlComm.CommandText = "CM.dbo.spRawDataSourceTypeList";
                SqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                SqlComm.CommandTimeout = COMMAND_TIMEOUT;
                SqlComm.Connection = conn;
                conn.Open();
                SqlAdapt.SelectCommand = SqlComm;
                SqlAdapt.Fill(dt);
            }
            finally
            {
                conn.Close();
            }
            return dt;
        }

        public void SaveURL(int retailerID, string URL, string notes)
        {
            SqlConnection conn = new SqlConnection(dbConnectionString);
            SqlCommand SqlComm = new SqlCommand();

            try
            {
                // Not database-qualified, so the URL is written to the database the connection
                // string names, where spPLManagerURLList reads it.
                SqlComm.CommandText = "dbo.spPLManagerURLInsert";
                // The writes here use a fixed 30-second timeout rather than COMMAND_TIMEOUT.
                SqlComm.CommandTimeout = 30;
                SqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                SqlComm.Connection = conn;
                SqlComm.Parameters.AddWithValue("@retailerID", retailerID);
                SqlComm.Parameters.AddWithValue("@url", URL);
                SqlComm.Parameters.AddWithValue("@notes", notes);
                conn.Open();
                SqlComm.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Passes the same retailer and URL pair that SaveURL stores to the delete procedure.
        /// </summary>
        public void DeleteURL(int retailerID, string URL)
        {
            SqlConnection conn = new SqlConnection(dbConnectionString);
            SqlCommand SqlComm = new SqlCommand();

            try
            {
                SqlComm.CommandText = "dbo.spPLManagerURLDelete";
                SqlComm.CommandTimeout = 30;
                SqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                SqlComm.Connection = conn;
                SqlComm.Parameters.AddWithValue("@retailerID", retailerID);
                SqlComm.Parameters.AddWithValue("@url", URL);
                conn.Open();
                SqlComm.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns the stored URL rows for one retailer as an untyped DataTable.
        /// </summary>
        public DataTable GetPLManagerURLList(int retailerID)
        {
            SqlConnection conn = new SqlConnection(dbConnectionString);
            SqlCommand cmd = new SqlCommand();
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable dt = new DataTable();

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 60;
                cmd.Connection = conn;
                cmd.CommandText = "spPLManagerURLList";
                cmd.Parameters.AddWithValue("@retailerID", retailerID);
                da.SelectCommand = cmd;
                conn.Open();
                da.Fill(dt);
            }
            finally
            {
                conn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Reads one retailer's note as the first column of the first row that the procedure
        /// returns.
        /// </summary>
        public string GetPLManagerNotes(int retailerID)
        {
            SqlConnection conn = new SqlConnection(dbConnectionString);
            SqlCommand cmd = new SqlCommand();
            string note = string.Empty;

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = 60;
                cmd.Connection = conn;
                cmd.CommandText = "spPLManagerSellerNoteList";
                cmd.Parameters.AddWithValue("@retailerID", retailerID);
                conn.Open();
                try
                {
                    // With no rows ExecuteScalar returns null, so the method returns null. A NULL
                    // value cannot be cast to string and, like any error while running the query,
                    // is caught, so the method returns an empty string. Failures in Open are not
                    // caught.
                    note = (string)cmd.ExecuteScalar();
                }
                catch
                {
                    note = string.Empty;
                }
            }
            finally
            {
                conn.Close();
            }
            return note;
        }

        /// <summary>
        /// The argument order is note first, then retailer, unlike the other per-retailer methods.
        /// </summary>
        public void UpdatePLManagerSellerNote(string note, int retailerID)
        {
            SqlConnection conn = new SqlConnection(dbConnectionString);
            SqlCommand SqlComm = new SqlCommand();

            try
            {
                SqlComm.CommandText = "dbo.spPLManagerSellerNoteUpdate";
                SqlComm.CommandTimeout = 30;
                SqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                SqlComm.Connection = conn;
                SqlComm.Parameters.AddWithValue("@retailerID", retailerID);
                SqlComm.Parameters.AddWithValue("@note", note);
                conn.Open();
                SqlComm.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        public DataTable GetAlexandriaContentIDs(int retailerID, int count)
        {
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = dbConnectionString;
            SqlCommand SqlComm = new SqlCommand();
            SqlDataAdapter SqlAdapt = new SqlDataAdapter();
            DataTable dt = new DataTable();
            try
            {
                // Fully qualified to the PriceLister_dev database, and the retailer ID is passed
                // as the @sellerID parameter.
                SqlComm.CommandText = "PriceLister_dev.dbo.spUpdateDBDebugListContentStoreIDBySellerID";
                SqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                SqlComm.CommandTimeout = COMMAND_TIMEOUT;
                SqlComm.Connection = conn;
                SqlComm.Parameters.AddWithValue("@sellerID", retailerID);
                SqlComm.Parameters.AddWithValue("@count", count);
                conn.Open();
                SqlAdapt.SelectCommand = SqlComm;
                SqlAdapt.Fill(dt);
            }
            finally
            {
                conn.Close();
            }
            return dt;
        }

        /// <summary>
        /// True when at least one row has this username at AuthoringLevel 2. ExecuteScalar returns
        /// null when there is no such row, which makes the result false.
        /// </summary>
        public bool IsUserApprover(string username) {
            using (SqlConnection conn = new SqlConnection(dbConnectionString)) {
                conn.Open();
                using (SqlCommand command = conn.CreateCommand()) {
                    command.CommandType = CommandType.Text;
                    // NOLOCK reads without shared locks, so an uncommitted level change can be
                    // seen.
                    command.CommandText = "SELECT 1 FROM dbo.ParseDefinitionAuthorLevel (NOLOCK) WHERE Username = @username AND AuthoringLevel = 2;";
                    command.Parameters.AddWithValue("@username", username);

                    object result = command.ExecuteScalar();
                    return result != null;
                }
            }
        }

        /// <summary>
        /// Lists every item awaiting approval on an active (RecordStatus 1) definition, one entry
        /// per item. A definition with several pending items therefore appears several times. The
        /// inner join to Vendor leaves out items whose retailer has no vendor row.
        /// </summary>
        public IEnumerable<types.PendingParseDefinition> GetPendingParseDefinitions() {
            var pendingDefinitions = new List<types.PendingParseDefinition>();
            using (SqlConnection conn = new SqlConnection(dbConnectionString)) {
                conn.Open();
                using (SqlCommand command = conn.CreateCommand()) {
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"SELECT def.RetailerID
                                                 , vendor.vendor_name AS [RetailerName]
                                                 , def.ParseDefinitionName
                                                 , item.ParseDefinitionItemID
                                                 , item.FieldTypeName AS [TypeName]
                                                 , pending.RequestedBy
                                                 , pending.DateEntered AS [RequestedOn]
                                                 , def.ParseDefinitionID
                                            FROM dbo.ParseDefinition2 def (NOLOCK)
                                              INNER JOIN dbo.ParseDefinitionItem item (NOLOCK) ON item.ParseDefinitionID = def.ParseDefinitionID
                                              INNER JOIN dbo.ParseDefinitionItemRequiringApproval pending (NOLOCK) ON pending.ParseDefinitionItemId = item.ParseDefinitionItemID
                                              INNER JOIN dbo.Vendor vendor (NOLOCK) ON vendor.vendor_id = def.RetailerId
                                            WHERE def.RecordStatus = 1;";

                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            var definition = new types.PendingParseDefinition();
                            // Ordinals follow the SELECT column order, so reordering the query's
                            // columns breaks these reads. A NULL in any column throws
                            // SqlNullValueException.
                            definition.RetailerId = reader.GetInt32(0);
                            definition.RetailerName = reader.GetString(1);
                            definition.ParseDefinitionName = reader.GetString(2);
                            definition.ParseDefinitionItemId = reader.GetInt32(3);
                            definition.TypeName = reader.GetString(4);
                            definition.RequestedBy = reader.GetString(5);
                            definition.RequestedOn = reader.GetDateTime(6);
                            // The ParseDefinitionID column must be a uniqueidentifier for GetGuid
                            // to succeed.
                            definition.ParseDefinitionId = reader.GetGuid(7);

                            pendingDefinitions.Add(definition);
                        }
                    }
                }
            }

            return pendingDefinitions;
        }

        /// <summary>
        /// Moves a pending item into the approval history, stamped with the approver and the
        /// server's current time, and then removes it from the pending table. If the item is not
        /// pending, the insert copies nothing and the delete removes nothing, with no error.
        /// </summary>
        public void ApproveParseDefinitionItem(int parseDefinitionItemId, string approvedBy) {
            using (SqlConnection conn = new SqlConnection(dbConnectionString)) {
                conn.Open();
                using (SqlCommand command = conn.CreateCommand()) {
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"INSERT INTO dbo.ParseDefinitionItemApprovalHistory(ParseDefinitionItemId, RequestedBy, RequestedOn, ApprovedBy, ApprovedOn)
                                            SELECT ParseDefinitionItemId, RequestedBy, DateEntered, @approvedBy, GETDATE()
                                            FROM dbo.ParseDefinitionItemRequiringApproval
                                            WHERE ParseDefinitionItemId = @itemId;
                                            DELETE dbo.ParseDefinitionItemRequiringApproval WHERE ParseDefinitionItemId = @itemId;";

                    command.Parameters.AddWithValue("@itemId", parseDefinitionItemId);
                    command.Parameters.AddWithValue("@approvedBy", approvedBy);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns only active (RecordStatus 1) test content for a seller.
        /// </summary>
        public IEnumerable<types.ParseDefinitionTestContent> GetParseDefinitionTestContents(int sellerId) {
            var testContents = new List<types.ParseDefinitionTestContent>();
            using (SqlConnection conn = new SqlConnection(dbConnectionString)) {
                conn.Open();
                using (SqlCommand command = conn.CreateCommand()) {
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"SELECT SellerId, ContentId, Note, DateEntered, DateUpdated, ParsedContent
                                            FROM dbo.ParseDefinitionTestContent (NOLOCK)
                                            WHERE SellerId = @sellerId
                                            AND RecordStatus = 1;";

                    command.Parameters.AddWithValue("@sellerId", sellerId);

                    using (SqlDataReader reader = command.ExecuteReader()) {
                        while (reader.Read()) {
                            var testContent = new types.ParseDefinitionTestContent();
                            testContent.SellerId = reader.GetInt32(0);
                            // ContentId is read as a 64-bit value, which matches the long used by
                            // the other test-content methods.
                            testContent.ContentId = reader.GetInt64(1);
                            testContent.Note = reader.GetString(2);
                            testContent.DateEntered = reader.GetDateTime(3);
                            // Only DateUpdated may be NULL here; a NULL in Note or ParsedContent
                            // throws on GetString.
                            testContent.DateUpdated = reader.IsDBNull(4) ? (DateTime?)null : reader.GetDateTime(4);
                            testContent.ParsedContentAsJson = reader.GetString(5);

                            testContents.Add(testContent);
                        }
                    }
                }
            }

            return testContents;
        }

        /// <summary>
        /// The delete runs before the insert, so any existing row for the same seller and content
        /// is replaced, including one that DeleteTestContent marked inactive. This keeps one row
        /// per pair.
        /// </summary>
        public void InsertTestContent(types.ParseDefinitionTestContent testContent) {
            using (SqlConnection conn = new SqlConnection(dbConnectionString)) {
                conn.Open();

                using (SqlCommand command = conn.CreateCommand()) {
                    command.CommandType = CommandType.Text;
                    command.CommandText = @"DELETE dbo.ParseDefinitionTestContent WHERE SellerId = @sellerId AND ContentId = @contentId;
                                            INSERT INTO dbo.ParseDefinitionTestContent(SellerId, ContentId, Note, ParsedContent, CreatedBy, DateEntered) VALUES(@sellerId, @contentId, @note, @parsedContent, @username, GETDATE());";

                    command.Parameters.AddWithValue("@sellerId", testContent.SellerId);
                    command.Parameters.AddWithValue("@contentId", testContent.ContentId);
                    command.Parameters.AddWithValue("@note", testContent.Note);
                    command.Parameters.AddWithValue("@parsedContent", testContent.ParsedContentAsJson);
                    command.Parameters.AddWithValue("@username", testContent.CreatedBy);

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Changes the row for the pair whatever its RecordStatus. If no row matches, zero rows
        /// change and no error is raised.
        /// </summary>
        public void UpdateTestContent(types.ParseDefinitionTestContent testContent) {
            using (SqlConnection conn = new SqlConnection(dbConnectionString)) {
                conn.Open();

                using (SqlCommand command = conn.CreateCommand()) {
                    command.CommandType = CommandType.Text;
                    command.CommandText = "UPDATE dbo.ParseDefinitionTestContent SET Note =  @note, ParsedContent = @parsedContent, UpdatedBy = @username, DateUpdated = GETDATE() WHERE SellerId = @sellerId AND ContentID = @contentId;";

                    command.Parameters.AddWithValue("@sellerId", testContent.SellerId);
                    command.Parameters.AddWithValue("@contentId", testContent.ContentId);
                    command.Parameters.AddWithValue("@note", testContent.Note);
                    command.Parameters.AddWithValue("@parsedContent", testContent.ParsedContentAsJson);
                    command.Parameters.AddWithValue("@username", testContent.UpdatedBy);

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Soft delete: RecordStatus 0 hides the row from GetParseDefinitionTestContents and
        /// GetTestContent, and a later InsertTestContent replaces it.
        /// </summary>
        public void DeleteTestContent(int sellerId, long contentId, string username) {
            using (SqlConnection conn = new SqlConnection(dbConnectionString)) {
                conn.Open();

                using (SqlCommand command = conn.CreateCommand()) {
                    command.CommandType = CommandType.Text;
                    command.CommandText = "UPDATE dbo.ParseDefinitionTestContent SET RecordStatus = 0, UpdatedBy = @username, DateUpdated = GETDATE() WHERE SellerId = @sellerId AND ContentID = @contentId;";

                    command.Parameters.AddWithValue("@sellerId", sellerId);
                    command.Parameters.AddWithValue("@contentId", contentId);
                    command.Parameters.AddWithValue("@username", username);

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns null when no active row exists for the pair. If several rows match, only the
        /// first one read is returned.
        /// </summary>
        public types.ParseDefinitionTestContent GetTestContent(int sellerId, long contentId) {
            using (SqlConnection conn = new SqlConnection(dbConnectionString)) {
                conn.Open();

                using (SqlCommand command = conn.CreateCommand()) {
                    command.CommandType = CommandType.Text;
                    command.CommandText = "SELECT Id, SellerId, ContentId, Note, ParsedContent, CreatedBy, DateEntered, UpdatedBy, DateUpdated FROM dbo.ParseDefinitionTestContent (NOLOCK) WHERE SellerId = @sellerId AND ContentID = @contentId AND RecordStatus = 1;";
                    command.Parameters.AddWithValue("@sellerId", sellerId);
                    command.Parameters.AddWithValue("@contentId", contentId);

                    using (SqlDataReader reader = command.ExecuteReader()) {
                        if (!reader.Read()) {
                            return null;
                        }

                        return new types.ParseDefinitionTestContent {
                            Id = reader.GetInt32(0),
                            SellerId = reader.GetInt32(1),
                            ContentId = reader.GetInt64(2),
                            Note = reader.GetString(3),
                            ParsedContentAsJson = reader.GetString(4),
                            CreatedBy = reader.GetString(5),
                            DateEntered = reader.GetDateTime(6),
                            UpdatedBy = reader.IsDBNull(7) ? string.Empty : reader.GetString(7),
                            DateUpdated = reader.IsDBNull(8) ? (DateTime?)null : reader.GetDateTime(8)
                        };
                    }
                }
            }
        }
    }
}
