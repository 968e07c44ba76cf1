using System;

namespace TalnoVex.Network
{
    /// <summary>
    /// A news item in a category. It can be flagged for flash display.
    /// </summary>
    public class clsNews
    {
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

        /// <summary>
        /// NewsID and Body are set without the change check used by the other members.
        /// </summary>
        private UInt32 ArchiveNewsID;

        public UInt32 NewsID
        {
            get { return ArchiveNewsID; }
            set { ArchiveNewsID = value; }
        }

        public bool IsFlash;

        private string ArchiveTitle;

        public string Title
        {
            get { return ArchiveTitle; }
            set
            {
                if (ArchiveTitle != value)
                {
                    ArchiveTitle = value;
                }
            }
        }

        public string Body;

        /// <summary>
        /// The publishing time is stored as given, with no time zone conversion here.
        /// </summary>
        private DateTime ArchiveTime;

        public DateTime Time
        {
            get { return ArchiveTime; }
            set
            {
                if (ArchiveTime != value)
                {
                    ArchiveTime = value;
                }
            }
        }
    }
}
