/*
 * Compares the values a parse run produced with the expected values stored for a test content
 * item, and reports where they differ for each field type. A ParseDefinitionTestContent carries
 * the expected values as JSON. Validate groups them by field type and compares them with the parse
 * manager's values of that type. For each mismatch it builds a ParsedContentValue listing the
 * expected values and, through TestedParseDefinitionInfo, which definitions produced which actual
 * values. Results go into a ParseDefinitionTestResult, and a ParseDefinitionTestResultGroup
 * gathers the results of several tests under a lock.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Types;

namespace PLManager.types
{
    /// <summary>
    /// Expected values for one field type that failed to match, plus the parse definitions whose
    /// output was compared against them.
    /// </summary>
    public class ParsedContentValue
    {
        private List<TestedParseDefinitionInfo> _parseDefinitionInfos = new List<TestedParseDefinitionInfo>();

        public ParseDefinitionFieldTypes FieldType { get; private set; }
        public IEnumerable<string> ValidatedValues { get; private set; }
        public IEnumerable<TestedParseDefinitionInfo> TestedParseDefinitionInfos { get { return _parseDefinitionInfos; } }

        public ParsedContentValue(ParseDefinitionFieldTypes fieldType, IEnumerable<string> values)
        {
            FieldType = fieldType;
            ValidatedValues = values;
        }

        public void AddParseDefinitionInfo(TestedParseDefinitionInfo parseDefinitionInfo)
        {
            _parseDefinitionInfos.Add(parseDefinitionInfo);
        }
    }

    public class ParseDefinitionTestContent
    {
        public int Id { get; set; }
        public int SellerId { get; set; }
        public long ContentId { get; set; }
        public string Note { get; set; }
        public string ParsedContentAsJson { get; set; }
        public string CreatedBy { get; set; }
        public DateTime DateEntered { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? DateUpdated { get; set; }

        /// <summary>
        /// Deserialized anew on every read, so changes to the returned object are not kept; blank
        /// or whitespace JSON gives null.
        /// </summary>
        public ParsedContent ParsedContentObject
        {
            get
            {
                if (string.IsNullOrWhiteSpace(ParsedContentAsJson)) return null;

                return JsonConvert.DeserializeObject<ParsedContent>(ParsedContentAsJson);
            }
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", ContentId, Note);
        }

        public void SetParsedValueInfos(string parsedContentInJson)
        {
            ParsedContentAsJson = parsedContentInJson;
        }
    }

    public class ParseDefinitionTestResult
    {
        private List<ParsedContentValue> _mismatchingParsedContentValues = new List<ParsedContentValue>();

        public ParseDefinitionTestContent TestContent { get; private set; }
        public Exception Exception { get; private set; }
        public IEnumerable<ParsedContentValue> MismatchingContentValues { get { return _mismatchingParsedContentValues; } }

        public ParseDefinitionTestResult(ParseDefinitionTestContent testContent)
        {
            TestContent = testContent;
        }

        /// <summary>
        /// Attaches an exception to the result; the mismatch list starts empty, as with the other
        /// constructor.
        /// </summary>
        public ParseDefinitionTestResult(ParseDefinitionTestContent testContent, Exception exception) : this(testContent)
        {
            Exception = exception;
        }

        public void AddMismatchingValue(ParsedContentValue contentValue)
        {
            _mismatchingParsedContentValues.Add(contentValue);
        }
    }

    public class ParseDefinitionTestResultGroup
    {
        private List<ParseDefinitionTestResult> _results = new List<ParseDefinitionTestResult>();
        public IEnumerable<ParseDefinitionTestResult> Results { get { return _results; } }

        public void SetResult(ParseDefinitionTestResult result)
        {
            // The test tasks call this from several threads at once.
            lock (_results)
            {
                _results.Add(result);
            }
        }
    }

    public class ParseDefinitionTestValidator
    {
        private ParseDefinitionTestContent _testContent;

        public ParseDefinitionTestValidator(ParseDefinitionTestContent testContent)
        {
            _testContent = testContent;
        }

        /// <summary>
        /// Turns a reflected property value into a string array. Array types are cast to string[],
        /// any generic type is cast to List&lt;string&gt;, and anything else is treated as one
        /// string, so "x" becomes ["x"].
        /// </summary>
        public string[] ConvertValuesToStringArray(PropertyInfo propertyInfo, object value)
        {
            if (propertyInfo.PropertyType.IsArray)
                return (string[])value;

            if (propertyInfo.PropertyType.IsGenericType)
                return ((List<string>)value).ToArray();

            return new[] { (string)value };
        }

        public ParseDefinitionTestResult Validate(ParseManager parseManager, ParseDefinitionTestContent testContent)
        {
            // The result records the content passed to the constructor, while the expected values
            // below are read from the testContent argument.
            var result = new ParseDefinitionTestResult(_testContent);
            var parsedContent = parseManager.GetParsedValueInfos();

            var contentValueInfos = JsonConvert.DeserializeObject<IEnumerable<ParsedValueDetail>>(testContent.ParsedContentAsJson);
            // Only field types present in the expected values are checked; actual values of other
            // types are ignored.
            foreach (var typeGroup in contentValueInfos.GroupBy(x => x.FieldType))
            {
                var parsedContentByType = parsedContent.Where(x => x.FieldType == typeGroup.Key);
                var actualValues = parsedContentByType.Select(x => x.ParsedValue);

                var expectedValues = typeGroup.Select(x => x.ParsedValue);

                // Both sides are sorted before comparing, so order does not matter but counts do:
                // expected a,b matches actual b,a, while expected a,a does not match a single a.
                var areEqualValues = expectedValues.OrderBy(x => x).SequenceEqual(actualValues.OrderBy(x => x));
                if (!areEqualValues)
                {
                    var sellerContentValue = new ParsedContentValue(typeGroup.Key, expectedValues);
                    result.AddMismatchingValue(sellerContentValue);

                    // Actual values are split by the definition that produced them, and each group
                    // is named after its first entry.
                    var groupByRuleName = parsedContentByType.GroupBy(x => x.ParseDefinitionId);
                    foreach (var sub in groupByRuleName)
                    {
                        var parseDefinitionInfo = new TestedParseDefinitionInfo(sub.Key, sub.First().ParseDefinitionName);
                        sellerContentValue.AddParseDefinitionInfo(parseDefinitionInfo);

                        foreach (var value in sub)
                            parseDefinitionInfo.AddValue(value.ParsedValue);
                    }
                }
            }

            return result;
        }
    }
}
