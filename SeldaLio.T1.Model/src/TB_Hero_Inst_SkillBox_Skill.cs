/*
 * Holds one serializable row tying a HISBSId key to nullable HIId, HISId and HISSort values plus a
 * Version; no property checks its value, so duplicate or missing sort numbers pass through.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Hero_Inst_SkillBox_Skill
    {
        int hisbsId;
        int? hiId;
        int? hisId;
        /// <summary>
        /// Null until set, so code ordering entries by HISSort must decide itself where null
        /// entries go.
        /// </summary>
        int? hisSort;
        int? version;

        public int HISBSId
        {
            get { return hisbsId; }
            set { hisbsId = value; }
        }
        public int? HIId
        {
            get { return hiId; }
            set { hiId = value; }
        }
        public int? HISId
        {
            get { return hisId; }
            set { hisId = value; }
        }
        public int? HISSort
        {
            get { return hisSort; }
            set { hisSort = value; }
        }
        public int? Version
        {
            get { return version; }
            set { version = value; }
        }
    }
}
