/*
 * Shape of the JSON reply from the monitor endpoint, filled by Newtonsoft.Json from the response
 * body. MonitorRenriren.PostData reads succeeded to decide whether a post worked, and on failure
 * uses GetAllMessage to turn the messages list into an exception text. data is carried untyped and
 * is not read by the code here.
 */
using System.Collections.Generic;
using System.Text;

namespace BelriRa
{
    public class MonitorBaseRsponce
    {
        private bool _succeeded;

        private List<string> _messages;

        private object _data;

        public bool succeeded
        {
            get
            {
                return _succeeded;
            }
            set
            {
                _succeeded = value;
            }
        }

        public List<string> messages
        {
            get
            {
                return _messages;
            }
            set
            {
                _messages = value;
            }
        }

        public object data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// Joins the messages one per line, each ending with a newline, so ["a","b"] gives
        /// "a\r\nb\r\n" on Windows and an empty list gives "". If messages is null, the foreach
        /// throws NullReferenceException.
        /// </summary>
        public string GetAllMessage()
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (string message in messages)
            {
                stringBuilder.AppendLine(message);
            }
            return stringBuilder.ToString();
        }
    }
}
