/*
 * Name and id pair, with the id kept both as an int and as its string form; a string that does not
 * parse as an int gives an int id of -1.
 */
using System;
using Newtonsoft.Json;
using PriceLister.PLCommonLib;
using PriceLister.PLCommonLib.Types;

namespace PLManager.types
{
    public class ListItem
    {
        private string itemName;
        private int itemID;
        private string itemIDString;
        private Guid itemGuid;

        public ListItem()
        {
        }
        public ListItem(string name, int id)
        {
            itemName = name;
            itemID = id;
            itemIDString = id.ToString();
        }
        /// <summary>
        /// Any parse failure, including null or "12a", leaves the int id at -1, while the string
        /// keeps the raw value.
        /// </summary>
        public ListItem(string name, string idString)
        {
            itemName = name;
            itemIDString = idString;
            try
            {
                itemID = Int32.Parse(idString);
            }
            catch
            {
                itemID = -1;
            }
        }
        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }
        public int ItemID
        {
            get { return itemID; }
            // Setting either id form updates the other, so both stay in step.
            set { itemID = value; itemIDString = value.ToString(); }
        }
        public string ItemIDString
        {
            get { return itemIDString; }
            set { try { itemID = Int32.Parse(value); } catch { itemID = -1; } itemIDString = value; }
        }

        public Guid ItemGuid
        {
            get { return itemGuid; }
            set { itemGuid = value; }
        }

        /// <summary>
        /// Shows the name only, not the id.
        /// </summary>
        public override string ToString()
        {
            return itemName.ToString();
        }
    }
}
