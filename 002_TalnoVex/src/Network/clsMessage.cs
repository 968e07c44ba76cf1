/*
 * Carries a message's id, flags, body, time and recipient client ids.
 */
using System;
using System.Collections.Generic;
namespace TalnoVex.Network
{
    public class clsMessage
    {
        public UInt32 MessageID;

        public bool IsFlash;

        public bool IsSms;

        public List<UInt32> lstClientList;

        public string Body;

        private DateTime _time;

        public DateTime Time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// Creates the recipient list so a new message can be filled without a null check.
        /// </summary>
        public clsMessage()
        {
            lstClientList = new List<uint>();
        }
    }
}
