/*
 * Holds one serializable pass-group row: an int ID, a GroupName, an optional PassId and OrderNum,
 * a KeyV string, an optional Version and a ClassName, each stored unchecked.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Pass_Group_Type
    {
        int id;
        string groupName;
        int? passId;
        /// <summary>
        /// Null until set, so code sorting groups by OrderNum must place null entries itself.
        /// </summary>
        int? orderNum;
        /// <summary>
        /// KeyV accepts any string, null and empty included.
        /// </summary>
        string keyV;
        int? version;
        string className;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
        public int? PassId
        {
            get { return passId; }
            set { passId = value; }
        }
        public int? OrderNum
        {
            get { return orderNum; }
            set { orderNum = value; }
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
