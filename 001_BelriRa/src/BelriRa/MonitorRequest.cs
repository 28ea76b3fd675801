/*
 * JSON payload for one monitoring event, used both for queue files on disk and for the POST body.
 * The constructor records the creation time in UTC and the module token, so a queued event keeps
 * the time it was reported rather than the time it is sent. Only code in the same assembly can
 * change moduleToken.
 */
using System;

namespace BelriRa
{
    public class MonitorRequest
    {
        private DateTimeOffset? _occurredOn;

        private string _message;

        private string _source;

        private string _moduleToken;

        private MonitorEventType _type;

        public DateTimeOffset? occurredOn
        {
            get
            {
                return _occurredOn;
            }
            set
            {
                _occurredOn = value;
            }
        }

        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public string source
        {
            get
            {
                return _source;
            }
            set
            {
                _source = value;
            }
        }

        public string moduleToken
        {
            get
            {
                return _moduleToken;
            }
            internal set
            {
                _moduleToken = value;
            }
        }

        /// <summary>
        /// Without a string enum converter, Newtonsoft.Json writes this as the enum's numeric
        /// value.
        /// </summary>
        public MonitorEventType type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Json.NET calls this parameterless constructor before applying the values read from a
        /// queue file.
        /// </summary>
        public MonitorRequest()
        {
            _occurredOn = DateTimeOffset.UtcNow;
            _moduleToken = "6DD2241E-1E58-4335-A34B-AAADF719B00B";
        }
    }
}
