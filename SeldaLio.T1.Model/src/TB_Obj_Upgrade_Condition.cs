/*
 * Holds one serializable upgrade-condition row: SortId, ObjId and ObjLevel, a second pair
 * JudgeSortId and JudgeObjId, the strings JudgeType and ObjOrAtt, and an OPId with an int OPValue.
 * Every field except AUCId is nullable, and every property passes values through unchecked.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Obj_Upgrade_Condition
    {
        int aucId;
        int? sortId;
        int? objId;
        int? objLevel;
        int? judgeSortId;
        int? judgeObjId;
        /// <summary>
        /// JudgeType and ObjOrAtt are free strings; nothing here limits them to any set of values.
        /// </summary>
        string judgeType;
        string objOrAtt;
        int? opId;
        int? opValue;
        /// <summary>
        /// Named Vesion, unlike the Version members of most classes here, so code that reads
        /// members by name must use this spelling.
        /// </summary>
        int? vesion;

        public int AUCId
        {
            get { return aucId; }
            set { aucId = value; }
        }
        public int? SortId
        {
            get { return sortId; }
            set { sortId = value; }
        }
        public int? ObjId
        {
            get { return objId; }
            set { objId = value; }
        }
        public int? ObjLevel
        {
            get { return objLevel; }
            set { objLevel = value; }
        }
        public int? JudgeSortId
        {
            get { return judgeSortId; }
            set { judgeSortId = value; }
        }
        public int? JudgeObjId
        {
            get { return judgeObjId; }
            set { judgeObjId = value; }
        }
        public string JudgeType
        {
            get { return judgeType; }
            set { judgeType = value; }
        }
        public string ObjOrAtt
        {
            get { return objOrAtt; }
            set { objOrAtt = value; }
        }
        public int? OPId
        {
            get { return opId; }
            set { opId = value; }
        }
        public int? OPValue
        {
            get { return opValue; }
            set { opValue = value; }
        }
        public int? Vesion
        {
            get { return vesion; }
            set { vesion = value; }
        }
    }
}
