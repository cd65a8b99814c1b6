/*
 * Holds a serializable rank record: an int HRId key and the strings HRName, HRImg and HRDes, each
 * stored as given, so any of the strings may be null.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Hero_Rank
    {
        int hrId;
        string hrName;
        string hrImg;
        string hrDes;

        public int HRId
        {
            get { return hrId; }
            set { hrId = value; }
        }
        public string HRName
        {
            get { return hrName; }
            set { hrName = value; }
        }
        public string HRImg
        {
            get { return hrImg; }
            set { hrImg = value; }
        }
        public string HRDes
        {
            get { return hrDes; }
            set { hrDes = value; }
        }
    }
}
