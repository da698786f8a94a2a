namespace PLManager
{
    public class RegExItem
    {
        private int regExItemID;
        private string regexItemName;

        /// <summary>
        /// List controls show this name; an item without one shows empty text.
        /// </summary>
        public override string ToString()
        {
            return regexItemName ?? string.Empty;
        }

        public int RegExItemID { get => regExItemID; set => regExItemID = value; }
        public string RegExItemName { get => regexItemName; set => regexItemName = value; }
    }
}
