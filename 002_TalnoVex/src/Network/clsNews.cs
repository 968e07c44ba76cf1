/*
 * Holds one news item with its category id, news id, flash flag, title, body and time.
 */
using System;

namespace TalnoVex.Network
{
    public class clsNews
    {
        /// <summary>
        /// Same UInt16 type as clsNewsCategory.CategoryID, so the two compare directly without
        /// conversion.
        /// </summary>
        private UInt16 _categoryID;

        public UInt16 CategoryID
        {
            get { return _categoryID; }
            set
            {
                if (_categoryID != value)
                {
                    _categoryID = value;
                }
            }
        }

        private UInt32 _newsID;

        /// <summary>
        /// NewsID and the public IsFlash and Body fields are assigned without any equality check.
        /// </summary>
        public UInt32 NewsID
        {
            get { return _newsID; }
            set { _newsID = value; }
        }

        public bool IsFlash;

        private string _title;

        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                }
            }
        }

        public string Body;

        /// <summary>
        /// Defaults to DateTime.MinValue when never set.
        /// </summary>
        private DateTime _time;

        public DateTime Time
        {
            get { return _time; }
            set
            {
                if (_time != value)
                {
                    _time = value;
                }
            }
        }
    }
}
