/*
 * Plain data for one parse definition item awaiting approval: the retailer, the definition and
 * item, the field type name, and who requested it and when.
 */
using System;

namespace PLManager.types
{
    public class PendingParseDefinition
    {
        public int RetailerId { get; set; }
        public string RetailerName { get; set; }
        public Guid ParseDefinitionId { get; set; }
        public string ParseDefinitionName { get; set; }
        public int ParseDefinitionItemId { get; set; }
        public string TypeName { get; set; }
        public string RequestedBy { get; set; }
        public DateTime RequestedOn { get; set; }
    }
}
