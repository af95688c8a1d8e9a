/*
 * Models an error reply as a list of items, each holding one message string; both classes are
 * plain get/set holders with no checks.
 */
using System.Collections.Generic;

namespace SyraVex.Model
{
    public class Error
    {
        private IList<ErrorItem> _errors;
        public IList<ErrorItem> errors
        {
            get { return _errors; }
            set { _errors = value; }
        }
    }

    public class ErrorItem
    {
        private string _message;
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}
