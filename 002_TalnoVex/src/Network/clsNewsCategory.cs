/*
 * Pairs a 16-bit category id with its category name; plain data with no change events.
 */
using System;

namespace TalnoVex.Network
{
    public class clsNewsCategory
    {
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

        private string _category;

        /// <summary>
        /// Set without an equality check, unlike CategoryID.
        /// </summary>
        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }
    }
}
