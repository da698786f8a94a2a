// Stand-in for the maker's PriceLister.PSCommonLib: the value conversion helper and the web
// service client PLManager calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using PriceLister.PLCommonLib.Types;

namespace PriceLister.PSCommonLib.Lib
{
    public static class DBValueExtensions
    {
        /// <summary>The value converted to T; the default when it is null, DBNull or does not convert.</summary>
        public static T GetDBValue<T>(this object value, T defaultValue)
        {
            if (value == null || value is DBNull)
                return defaultValue;
            try
            {
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}

namespace PriceLister.PSCommonLib.PSWS
{
    public class PLWS
    {
        /// <summary>The raw data providers, as objects.</summary>
        public List<RawDataProvider> GetRawDataProviderObjects(Guid key)
        {
            var providers = new List<RawDataProvider>();
            foreach (DataRow row in new PLCommonLib.Lib.DbHelper().GetRawDataProviders().Rows)
            {
                providers.Add(new RawDataProvider
                {
                    RawDataTypeID = Convert.ToInt32(row["rawDataSourceTypeID"]),
                    ProviderName = row["name"].ToString().Trim(),
                    RetailerIDToEmulate = Convert.ToInt32(row["retailerIDToEmulate"])
                });
            }
            return providers;
        }
    }
}
