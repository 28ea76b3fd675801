/*
 * Carries timing and error messages for one operation, optionally with a typed result. Success is
 * derived solely from whether any error message was added.
 */
using System;
using System.Collections.Generic;

namespace BelriRa
{
    public class MethodResult<T> : MethodResult where T : class
    {
        public T Result { get; set; }
    }
    public class MethodResult
    {
        public DateTime BeginTime { get; set; }
        public DateTime? EndTime { get; set; }
        public List<string> ErrorMessages { get; set; }

        public MethodResult()
        {
            // Start time is captured at construction, so create the result just as the operation
            // begins.
            this.BeginTime = DateTime.Now;
            this.ErrorMessages = new List<string>();
        }

        public void EndExecute()
        {
            this.EndTime = DateTime.Now;
        }

        public TimeSpan Duration
        {
            // Before EndExecute is called, Duration keeps growing, because it measures up to the
            // current time.
            get { return (this.EndTime.GetValueOrDefault(DateTime.Now) - this.BeginTime); }
        }

        public bool Success
        {
            get { return (ErrorMessages.Count == 0); }
        }

        public string GetAllMessage()
        {
            return string.Join(Environment.NewLine, ErrorMessages);
        }
    }
}
