namespace PLManager
{
    public class RegExItem
    {
        private int regExItemID;
        private string regexItemName;

        /// <summary>
        /// List controls show this name; a null name throws here.
        /// </summary>
        public override string ToString()
        {
            return regexItemName.ToString();
        }

        public int RegExItemID { get => regExItemID; set => regExItemID = value; }
        public string RegExItemName { get => regexItemName; set => regexItemName = value; }
    }
}
