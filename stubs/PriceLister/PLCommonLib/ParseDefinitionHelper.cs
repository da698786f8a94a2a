// Stand-in for the maker's PriceLister.PLCommonLib.ParseDefinitionHelper: loads and saves parse
// definitions with their rule and logic rows, and the sellers' regular expressions. Failures are
// recorded in the ErrorManager instead of thrown.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Reflection;
using PriceLister.PLCommonLib.Types;

namespace PriceLister.PLCommonLib
{
    public class ParseDefinitionHelper
    {
        /// <summary>The rule fields stored in ParseDefinitionItem columns of the same name.</summary>
        private static readonly PropertyInfo[] StoredRecordFields = new[]
        {
            "SequenceID", "FieldEnrollment", "BeginText", "BeginTextPad", "EndText", "EndTextPad", "RegularExpression",
            "BeginLocationBoundaryText", "BeginLocationBoundary", "EndLocationBoundaryText", "EndLocationBoundary",
            "StartMarker", "EndMarker", "PrependText", "AppendText", "OverrideText", "MinimumLength", "MaximumLength",
            "MinimumValue", "MaximumValue", "FindText1", "ReplaceText1", "FindText2", "ReplaceText2", "FindText3",
            "ReplaceText3", "FindText4", "ReplaceText4", "FindText5", "ReplaceText5", "RetrieveURLAndAppendData",
            "Exists", "NotExists", "IgnoreCase", "RemoveHTMLTags", "RemoveWhiteSpace", "RemoveNumbers", "RemoveCharacters",
            "TranslateHTMLEncoding", "ConvertCurrency", "ValidateNumericData", "ValidateCharacterData", "ValidateDate",
            "ValidateURL", "ValidateNoHTMLTags", "ProductAttributeTypeID", "Notes", "ContentSourceID", "ContentDestinationID"
        }.Select(name => typeof(ParseDefinitionRecord).GetProperty(name)).ToArray();

        private readonly string _connectionString;
        private readonly ErrorManager _errorManager;

        public ParseDefinitionHelper(string connectionString, ref ErrorManager errorManager)
        {
            _connectionString = connectionString;
            if (errorManager == null)
                errorManager = new ErrorManager();
            _errorManager = errorManager;
        }

        public ParseDefinition[] LoadParseDefinitionsForRetailer(int retailerID)
        {
            var definitions = new List<ParseDefinition>();
            try
            {
                var ids = new List<Guid>();
                Query("SELECT ParseDefinitionID FROM dbo.ParseDefinition2 WHERE RetailerID = @retailerID AND RecordStatus = 1 ORDER BY ParseDefinitionName",
                    cmd => cmd.Parameters.AddWithValue("@retailerID", retailerID), r => ids.Add(r.GetGuid(0)));
                definitions.AddRange(ids.Select(Load));
            }
            catch (Exception ex)
            {
                _errorManager.AddSystemError(ex.Message, "Error while loading parse definitions", 0);
            }
            return definitions.ToArray();
        }

        /// <summary>The definition with its rule and logic rows in sequence order; null when it can't be read.</summary>
        public ParseDefinition GetParseDefinition(Guid parseDefinitionID)
        {
            try
            {
                return Load(parseDefinitionID);
            }
            catch (Exception ex)
            {
                _errorManager.AddSystemError(ex.Message, "Error while loading the parse definition", 0);
                return null;
            }
        }

        private ParseDefinition Load(Guid parseDefinitionID)
        {
            ParseDefinition pd = null;
            Query("SELECT ParseDefinitionID, ParseDefinitionName, RetailerID, Genre, DateModified, ModifiedBy FROM dbo.ParseDefinition2 WHERE ParseDefinitionID = @id",
                cmd => cmd.Parameters.AddWithValue("@id", parseDefinitionID),
                r => pd = new ParseDefinition
                {
                    ParseDefinitionID = r.GetGuid(0),
                    ParseDefinitionName = r.GetString(1),
                    RetailerID = r.GetInt32(2),
                    Genre = (GenreTypes)r.GetInt32(3),
                    DateModified = r.GetDateTime(4),
                    CurrentUser = r.IsDBNull(5) ? null : r.GetString(5)
                });
            if (pd == null)
                throw new InvalidOperationException(string.Format("Parse definition {0} was not found.", parseDefinitionID));
            pd.ParseDefinitionRecords = LoadRecords(parseDefinitionID).Values.OrderBy(x => x.SequenceID).ToArray();
            foreach (ParseDefinitionRecord record in pd.ParseDefinitionRecords)
                record.ParseDefinitionName = pd.ParseDefinitionName;
            var logicRecords = new List<ParseDefinitionLogicRecord>();
            Query("SELECT ParseDefinitionLogicItemID, SequenceID, LogicA, LogicB, LogicC, CompareType, ObjectName, PreProcess FROM dbo.ParseDefinitionLogicItem WHERE ParseDefinitionID = @id ORDER BY SequenceID",
                cmd => cmd.Parameters.AddWithValue("@id", parseDefinitionID),
                r => logicRecords.Add(new ParseDefinitionLogicRecord
                {
                    ParseDefinitionLogicRecordID = r.GetInt32(0),
                    SequenceID = r.GetInt32(1),
                    LogicA = r.IsDBNull(2) ? string.Empty : r.GetString(2),
                    LogicB = r.IsDBNull(3) ? string.Empty : r.GetString(3),
                    LogicC = r.IsDBNull(4) ? string.Empty : r.GetString(4),
                    ParseCompareType = (CompareOperatorTypes)r.GetInt32(5),
                    _Object = r.IsDBNull(6) ? string.Empty : r.GetString(6),
                    PreProcess = r.GetBoolean(7)
                }));
            pd.ParseDefinitionLogicRecords = logicRecords.ToArray();
            return pd;
        }

        private Dictionary<int, ParseDefinitionRecord> LoadRecords(Guid parseDefinitionID)
        {
            var records = new Dictionary<int, ParseDefinitionRecord>();
            Query("SELECT * FROM dbo.ParseDefinitionItem WHERE ParseDefinitionID = @id",
                cmd => cmd.Parameters.AddWithValue("@id", parseDefinitionID),
                r =>
                {
                    var record = new ParseDefinitionRecord
                    {
                        ParseDefinitionItemID = Convert.ToInt32(r["ParseDefinitionItemID"]),
                        ParseDefinitionField = (ParseDefinitionFieldTypes)Convert.ToInt32(r["FieldTypeID"])
                    };
                    foreach (PropertyInfo field in StoredRecordFields)
                        field.SetValue(record, FromDb(r[field.Name], field.PropertyType));
                    records[record.ParseDefinitionItemID] = record;
                });
            return records;
        }

        /// <summary>
        /// A definition whose id is Guid.Empty is added with a new id; rows with id 0 are added and
        /// given their ids, the rest updated. HasChanged tells which rows are new or differ from
        /// what was stored.
        /// </summary>
        public void SaveParseDefinition(ParseDefinition pd)
        {
            try
            {
                if (pd.ParseDefinitionID == Guid.Empty)
                {
                    pd.ParseDefinitionID = Guid.NewGuid();
                    Execute("INSERT INTO dbo.ParseDefinition2 (ParseDefinitionID, RetailerID, ParseDefinitionName, Genre, EnteredBy, DateEntered, ModifiedBy, DateModified, RecordStatus) VALUES (@id, @retailerID, @name, @genre, @user, GETDATE(), @user, GETDATE(), 1)", DefinitionParameters(pd));
                }
                else
                {
                    Execute("UPDATE dbo.ParseDefinition2 SET ParseDefinitionName = @name, Genre = @genre, ModifiedBy = @user, DateModified = GETDATE() WHERE ParseDefinitionID = @id", DefinitionParameters(pd));
                }
                pd.DateModified = DateTime.Now;

                Dictionary<int, ParseDefinitionRecord> stored = LoadRecords(pd.ParseDefinitionID);
                foreach (ParseDefinitionRecord record in pd.ParseDefinitionRecords ?? new ParseDefinitionRecord[0])
                {
                    record.ParseDefinitionName = pd.ParseDefinitionName;
                    ParseDefinitionRecord old;
                    if (record.ParseDefinitionItemID == 0 || !stored.TryGetValue(record.ParseDefinitionItemID, out old))
                    {
                        string columns = string.Join(", ", StoredRecordFields.Select(f => "[" + f.Name + "]"));
                        string values = string.Join(", ", StoredRecordFields.Select(f => "@" + f.Name));
                        record.ParseDefinitionItemID = Convert.ToInt32(Scalar(
                            "INSERT INTO dbo.ParseDefinitionItem (ParseDefinitionID, FieldTypeID, FieldTypeName, " + columns + ") VALUES (@id, @fieldTypeID, @fieldTypeName, " + values + "); SELECT CAST(SCOPE_IDENTITY() AS INT);",
                            RecordParameters(pd, record)));
                        record.HasChanged = true;
                    }
                    else
                    {
                        record.HasChanged = old.ParseDefinitionField != record.ParseDefinitionField
                            || StoredRecordFields.Any(f => !object.Equals(Normalize(f.GetValue(old)), Normalize(f.GetValue(record))));
                        string assignments = string.Join(", ", StoredRecordFields.Select(f => "[" + f.Name + "] = @" + f.Name));
                        Execute("UPDATE dbo.ParseDefinitionItem SET FieldTypeID = @fieldTypeID, FieldTypeName = @fieldTypeName, " + assignments + " WHERE ParseDefinitionItemID = @itemID",
                            RecordParameters(pd, record));
                    }
                }

                foreach (ParseDefinitionLogicRecord logic in pd.ParseDefinitionLogicRecords ?? new ParseDefinitionLogicRecord[0])
                {
                    Action<SqlCommand> parameters = cmd =>
                    {
                        cmd.Parameters.AddWithValue("@id", pd.ParseDefinitionID);
                        cmd.Parameters.AddWithValue("@logicID", logic.ParseDefinitionLogicRecordID);
                        cmd.Parameters.AddWithValue("@sequenceID", logic.SequenceID);
                        cmd.Parameters.AddWithValue("@logicA", logic.LogicA ?? string.Empty);
                        cmd.Parameters.AddWithValue("@logicB", logic.LogicB ?? string.Empty);
                        cmd.Parameters.AddWithValue("@logicC", logic.LogicC ?? string.Empty);
                        cmd.Parameters.AddWithValue("@compareType", (int)logic.ParseCompareType);
                        cmd.Parameters.AddWithValue("@object", logic._Object ?? string.Empty);
                        cmd.Parameters.AddWithValue("@preProcess", logic.PreProcess);
                    };
                    if (logic.ParseDefinitionLogicRecordID == 0)
                        logic.ParseDefinitionLogicRecordID = Convert.ToInt32(Scalar(
                            "INSERT INTO dbo.ParseDefinitionLogicItem (ParseDefinitionID, SequenceID, LogicA, LogicB, LogicC, CompareType, ObjectName, PreProcess) VALUES (@id, @sequenceID, @logicA, @logicB, @logicC, @compareType, @object, @preProcess); SELECT CAST(SCOPE_IDENTITY() AS INT);",
                            parameters));
                    else
                        Execute("UPDATE dbo.ParseDefinitionLogicItem SET SequenceID = @sequenceID, LogicA = @logicA, LogicB = @logicB, LogicC = @logicC, CompareType = @compareType, ObjectName = @object, PreProcess = @preProcess WHERE ParseDefinitionLogicItemID = @logicID",
                            parameters);
                }
            }
            catch (Exception ex)
            {
                _errorManager.AddSystemError(ex.Message, "Error while saving the parse definition", 0);
            }
        }

        public List<SellerRegularExpression> LoadSellerRegularExpressions(int retailerID)
        {
            var expressions = new List<SellerRegularExpression>();
            try
            {
                Query(@"SELECT r.RegExID, r.RegExName, t.regExTypeName, r.RegEx, r.PrependText, r.AppendText, r.BeginLocationRegEx, r.EndLocationRegEx, r.Notes,
                               r.UrlDecodePreProcess, r.UrlDecodePostProcess, r.HtmlDecodeURL, r.UrlEncodePreProcess, r.UrlEncodePostProcess,
                               r.EnteredBy, r.LastModifiedBy, r.DateEntered, r.DateModified
                        FROM dbo.SellerRegularExpression r INNER JOIN dbo.RegExType t ON t.regExTypeID = r.RegExTypeID
                        WHERE r.RetailerID = @retailerID AND r.IsDeleted = 0 ORDER BY r.RegExName",
                    cmd => cmd.Parameters.AddWithValue("@retailerID", retailerID),
                    r => expressions.Add(new SellerRegularExpression
                    {
                        RegExID = r.GetInt32(0),
                        RegExName = r.GetString(1),
                        RegExTypeName = r.GetString(2),
                        RegEx = Text(r, 3),
                        PrependText = Text(r, 4),
                        AppendText = Text(r, 5),
                        BeginLocationRegEx = Text(r, 6),
                        EndLocationRegEx = Text(r, 7),
                        Notes = Text(r, 8),
                        UrlDecodePreProcess = r.GetBoolean(9),
                        UrlDecodePostProcess = r.GetBoolean(10),
                        HtmlDecodeURL = r.GetBoolean(11),
                        UrlEncodePreProcess = r.GetBoolean(12),
                        UrlEncodePostProcess = r.GetBoolean(13),
                        EnteredBy = Text(r, 14),
                        LastModifiedBy = Text(r, 15),
                        DateEntered = r.GetDateTime(16),
                        DateModified = r.GetDateTime(17),
                        ValidParse = true
                    }));
            }
            catch (Exception ex)
            {
                _errorManager.AddSystemError(ex.Message, "Error while loading seller regular expressions", 0);
            }
            return expressions;
        }

        /// <summary>Adds the expression when its id is not above 0, else updates it.</summary>
        public void SellerRegularExpressionUpsert(int regExID, string regExName, string regEx, string prependText, string appendText,
            string beginLocationRegEx, string endLocationRegEx, string notes, int retailerID, int regExTypeID,
            bool urlDecodePreProcess, bool urlDecodePostProcess, bool htmlDecodeURL, bool urlEncodePreProcess,
            bool urlEncodePostProcess, bool isDeleted, string enteredBy)
        {
            Action<SqlCommand> parameters = cmd =>
            {
                cmd.Parameters.AddWithValue("@regExID", regExID);
                cmd.Parameters.AddWithValue("@name", regExName);
                cmd.Parameters.AddWithValue("@regEx", regEx);
                cmd.Parameters.AddWithValue("@prepend", prependText);
                cmd.Parameters.AddWithValue("@append", appendText);
                cmd.Parameters.AddWithValue("@begin", beginLocationRegEx);
                cmd.Parameters.AddWithValue("@end", endLocationRegEx);
                cmd.Parameters.AddWithValue("@notes", notes);
                cmd.Parameters.AddWithValue("@retailerID", retailerID);
                cmd.Parameters.AddWithValue("@typeID", regExTypeID);
                cmd.Parameters.AddWithValue("@urlDecodePre", urlDecodePreProcess);
                cmd.Parameters.AddWithValue("@urlDecodePost", urlDecodePostProcess);
                cmd.Parameters.AddWithValue("@htmlDecode", htmlDecodeURL);
                cmd.Parameters.AddWithValue("@urlEncodePre", urlEncodePreProcess);
                cmd.Parameters.AddWithValue("@urlEncodePost", urlEncodePostProcess);
                cmd.Parameters.AddWithValue("@isDeleted", isDeleted);
                cmd.Parameters.AddWithValue("@user", enteredBy ?? string.Empty);
            };
            try
            {
                if (regExID <= 0)
                    Execute(@"INSERT INTO dbo.SellerRegularExpression (RetailerID, RegExName, RegExTypeID, RegEx, PrependText, AppendText, BeginLocationRegEx, EndLocationRegEx, Notes,
                                  UrlDecodePreProcess, UrlDecodePostProcess, HtmlDecodeURL, UrlEncodePreProcess, UrlEncodePostProcess, IsDeleted, EnteredBy, DateEntered, LastModifiedBy, DateModified)
                              VALUES (@retailerID, @name, @typeID, @regEx, @prepend, @append, @begin, @end, @notes,
                                  @urlDecodePre, @urlDecodePost, @htmlDecode, @urlEncodePre, @urlEncodePost, @isDeleted, @user, GETDATE(), @user, GETDATE())", parameters);
                else
                    Execute(@"UPDATE dbo.SellerRegularExpression SET RegExName = @name, RegExTypeID = @typeID, RegEx = @regEx, PrependText = @prepend, AppendText = @append,
                                  BeginLocationRegEx = @begin, EndLocationRegEx = @end, Notes = @notes, UrlDecodePreProcess = @urlDecodePre, UrlDecodePostProcess = @urlDecodePost,
                                  HtmlDecodeURL = @htmlDecode, UrlEncodePreProcess = @urlEncodePre, UrlEncodePostProcess = @urlEncodePost, IsDeleted = @isDeleted,
                                  LastModifiedBy = @user, DateModified = GETDATE()
                              WHERE RegExID = @regExID", parameters);
            }
            catch (Exception ex)
            {
                _errorManager.AddSystemError(ex.Message, "Error while saving the seller regular expression", 0);
            }
        }

        private static Action<SqlCommand> DefinitionParameters(ParseDefinition pd)
        {
            return cmd =>
            {
                cmd.Parameters.AddWithValue("@id", pd.ParseDefinitionID);
                cmd.Parameters.AddWithValue("@retailerID", pd.RetailerID);
                cmd.Parameters.AddWithValue("@name", pd.ParseDefinitionName ?? string.Empty);
                cmd.Parameters.AddWithValue("@genre", (int)pd.Genre);
                cmd.Parameters.AddWithValue("@user", (object)pd.CurrentUser ?? DBNull.Value);
            };
        }

        private static Action<SqlCommand> RecordParameters(ParseDefinition pd, ParseDefinitionRecord record)
        {
            return cmd =>
            {
                cmd.Parameters.AddWithValue("@id", pd.ParseDefinitionID);
                cmd.Parameters.AddWithValue("@itemID", record.ParseDefinitionItemID);
                cmd.Parameters.AddWithValue("@fieldTypeID", (int)record.ParseDefinitionField);
                cmd.Parameters.AddWithValue("@fieldTypeName", record.ParseDefinitionField.ToString());
                foreach (PropertyInfo field in StoredRecordFields)
                    cmd.Parameters.AddWithValue("@" + field.Name, Normalize(field.GetValue(record)));
            };
        }

        /// <summary>The form the value is stored in: enums as ints, null texts as empty ones.</summary>
        private static object Normalize(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is Enum)
                return Convert.ToInt32(value);
            return value;
        }

        private static object FromDb(object value, Type type)
        {
            if (value is DBNull)
                return type == typeof(string) ? string.Empty : Activator.CreateInstance(type);
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ToInt32(value));
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static string Text(SqlDataReader r, int ordinal)
        {
            return r.IsDBNull(ordinal) ? string.Empty : r.GetString(ordinal);
        }

        private void Query(string sql, Action<SqlCommand> addParameters, Action<SqlDataReader> readRow)
        {
            using (var conn = new SqlConnection(_connectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                addParameters(cmd);
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        readRow(reader);
            }
        }

        private object Scalar(string sql, Action<SqlCommand> addParameters)
        {
            using (var conn = new SqlConnection(_connectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                addParameters(cmd);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        private void Execute(string sql, Action<SqlCommand> addParameters)
        {
            using (var conn = new SqlConnection(_connectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                addParameters(cmd);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
