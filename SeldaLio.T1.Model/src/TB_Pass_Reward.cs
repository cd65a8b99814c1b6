/*
 * Holds one serializable reward row as thirteen plainly stored values: a TaskOrPass string with an
 * optional TypeID, a SortId and ObjId pair, JudgeType and ObjOrAtt strings with optional ObjAttId
 * and AttVal, then IsView, KeyV, Version and ClassName.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Pass_Reward
    {
        int id;
        string taskOrPass;
        int? typeId;
        /// <summary>
        /// SortId and ObjId are plain ints that read 0 when unset, unlike the nullable SortId and
        /// ObjId of TB_Obj_Upgrade_Condition.
        /// </summary>
        int sortId;
        int objId;
        string judgeType;
        string objOrAtt;
        int? objAttId;
        /// <summary>
        /// Nullable, so a missing AttVal reads null rather than 0.
        /// </summary>
        int? attVal;
        /// <summary>
        /// IsView is a string rather than a bool, so any text, null included, can be stored and
        /// callers decide how to read it.
        /// </summary>
        string isView;
        string keyV;
        int? version;
        string className;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public string TaskOrPass
        {
            get { return taskOrPass; }
            set { taskOrPass = value; }
        }
        public int? TypeID
        {
            get { return typeId; }
            set { typeId = value; }
        }
        public int SortId
        {
            get { return sortId; }
            set { sortId = value; }
        }
        public int ObjId
        {
            get { return objId; }
            set { objId = value; }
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
        public int? ObjAttId
        {
            get { return objAttId; }
            set { objAttId = value; }
        }
        public int? AttVal
        {
            get { return attVal; }
            set { attVal = value; }
        }
        public string IsView
        {
            get { return isView; }
            set { isView = value; }
        }
        public string KeyV
        {
            get { return keyV; }
            set { keyV = value; }
        }
        public int? Version
        {
            get { return version; }
            set { version = value; }
        }
        public string ClassName
        {
            get { return className; }
            set { className = value; }
        }
    }
}
