// Stand-in for the maker's PriceLister.PLCommonLib.ErrorManager: the helpers record failures here
// instead of throwing.
using System.Collections.Generic;

namespace PriceLister.PLCommonLib
{
    public class ErrorRecord
    {
        public string ErrorDescriptionSystem { get; set; }
        public string ErrorDescriptionUser { get; set; }
        public int ErrorNumber { get; set; }
    }

    public class ErrorManager
    {
        private readonly List<ErrorRecord> _errors = new List<ErrorRecord>();

        public void AddSystemError(string systemDescription, string userDescription, int errorNumber)
        {
            _errors.Add(new ErrorRecord { ErrorDescriptionSystem = systemDescription, ErrorDescriptionUser = userDescription, ErrorNumber = errorNumber });
        }

        public bool HasErrors()
        {
            return _errors.Count > 0;
        }

        public ErrorRecord GetError(int index)
        {
            return _errors[index];
        }

        public void ResetErrorManager()
        {
            _errors.Clear();
        }
    }
}
