/*
 * Retailer id, name and crawler version, shown as text such as "Shop (12) - v2".
 */
namespace PLManager.types
{
    public class RetailerModel
    {
        public int RetailerId { get; set; }
        public string RetailerName { get; set; }
        public string CrawlerVersion { get; set; }

        public override string ToString()
        {
            return $"{RetailerName} ({RetailerId}) - {CrawlerVersion}";
        }
    }
}
