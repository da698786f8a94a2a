/*
 * Plain data for the outcome of one parse run: which parse definition ran, whether the parse was
 * valid, a title, a time value and an int id.
 */
using System;

namespace PLManager.types
{

    public class ParseGroup
    {
        /// <summary>
        /// The Guid id of the definition, kept separate from the int id below.
        /// </summary>
        private Guid parseDefinitionID;
        private string parseDefinitionName;
        private bool validParse;
        private string parseTitle;
        private long parseTimeMS;
        private int id;

        public ParseGroup()
        {
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public string ParseDefinitionName
        {
            get { return parseDefinitionName; }
            set { parseDefinitionName = value; }
        }
        public Guid ParseDefinitionID
        {
            get { return parseDefinitionID; }
            set { parseDefinitionID = value; }
        }

        /// <summary>
        /// Shows the title rather than the definition name or id; the title must be set before this
        /// is called.
        /// </summary>
        public override string ToString()
        {
            return parseTitle.ToString();
        }
        public bool ValidParse
        {
            get { return validParse; }
            set { validParse = value; }
        }

        public string ParseTitle
        {
            get { return parseTitle; }
            set { parseTitle = value; }
        }

        public long ParseTimeMS
        {
            get { return parseTimeMS; }
            set { parseTimeMS = value; }
        }
    }

}
