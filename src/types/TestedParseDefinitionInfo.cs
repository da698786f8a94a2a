/*
 * Names one parse definition by id and name, and collects in order of addition the values it
 * produced during a test comparison.
 */
using System;
using System.Collections.Generic;

namespace PLManager.types
{
    public class TestedParseDefinitionInfo
    {
        private List<string> _parsedValues = new List<string>();

        public Guid ParseDefinitionId { get; private set; }
        public string ParseDefinitionName { get; private set; }
        public IEnumerable<string> ParsedValues { get { return _parsedValues; } }

        public TestedParseDefinitionInfo(Guid parseDefinitionId, string parseDefinitionName)
        {
            ParseDefinitionId = parseDefinitionId;
            ParseDefinitionName = parseDefinitionName;
        }

        /// <summary>
        /// Duplicates are kept, so a value produced twice appears twice.
        /// </summary>
        public void AddValue(string parsedValue)
        {
            _parsedValues.Add(parsedValue);
        }
    }
}
