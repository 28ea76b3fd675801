/*
 * Common shape of backend JSON replies: a status code, which ApiManager.Authorize treats as
 * success only when it is 0, a message and an error block. GetAllMessage joins the general errors
 * one per line.
 */
using SYtxI70AoHUwMjp0EmY;
using System.Text;

namespace BelriRa.Managers
{
    public class BaseRsponce
    {
        int _statusCode;

        public int StatusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        string _message;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        ResponseErrors _errors;

        public ResponseErrors Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        /// <summary>
        /// Returns an empty string when Errors or GeneralErrors is null, and Message is left out.
        /// For example, errors "a" and "b" give "a" and "b", each followed by a newline.
        /// </summary>
        public string GetAllMessage()
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (Errors != null && Errors.GeneralErrors != null)
            {
                foreach (var item in Errors?.GeneralErrors)
                {
                    stringBuilder.AppendLine(item);
                }
            }
            return stringBuilder.ToString();
        }

        public BaseRsponce() : base()
        {
            XXTQFb0IK8ljZ3tfyDs.VbjPR1azf956s();
        }
    }
}
