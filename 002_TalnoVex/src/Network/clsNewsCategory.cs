using System;

namespace TalnoVex.Network
{
    /// <summary>
    /// Name for a news category ID. The ID matches clsNews.CategoryID.
    /// </summary>
    public class clsNewsCategory
    {
        /// <summary>
        /// UInt16 gives the range 0 to 65535.
        /// </summary>
        private UInt16 ArchiveCategoryID;

        public UInt16 CategoryID
        {
            get { return ArchiveCategoryID; }
            set
            {
                if (ArchiveCategoryID != value)
                {
                    ArchiveCategoryID = value;
                }
            }
        }

        private string ArchiveCategory;

        public string Category
        {
            get { return ArchiveCategory; }
            set { ArchiveCategory = value; }
        }
    }
}
