/*
 * Holds a user profile made of uid, display, contact and gender strings, a birth date as plain
 * text, and a Participant.
 */
using System.Collections.Generic;

namespace BelriRa.Managers.UDS
{
    public class UsdFindUserModel
    {
        public string uid { get; set; }
        public string avatar { get; set; }
        public string displayName { get; set; }
        public string gender { get; set; }
        public string phone { get; set; }
        public string birthDate { get; set; }
        public Participant participant { get; set; }
        public string channelName { get; set; }
        public string email { get; set; }
        /// <summary>
        /// Tags are untyped objects, unlike the integer tags of a transaction request.
        /// </summary>
        public List<object> tags { get; set; }


    }
}
