/*
 * Plain holder pairing a seller id with a block of HTML content; the constructor sets nothing.
 */
namespace PLManager.lib
{
	public class AxContentItem
	{
        #region Methods
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public AxContentItem()
        {

        }

        public int SellerId { get; set; }
        public string HtmlContent { get; set; }

        #endregion
    }
}
