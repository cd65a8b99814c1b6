/*
 * Holds a serializable row of a GAIId key plus nullable HIId and Version values that stay null
 * until set; the properties store values without checks.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_GroupArmy_Inst
    {
        int gaiId;
        int? hiId;
        int? version;

        public int GAIId
        {
            get { return gaiId; }
            set { gaiId = value; }
        }
        public int? HIId
        {
            get { return hiId; }
            set { hiId = value; }
        }
        public int? Version
        {
            get { return version; }
            set { version = value; }
        }
    }
}
