/*
 * Holds one serializable per-user property row: a UOPId key, an optional long InstID and UserId,
 * optional SortId and ObjId, and an OPId with its value; no property checks its input.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_User_Obj_Prop
    {
        int uopId;
        long? instId;
        int? userId;
        int? sortId;
        int? objId;
        int? opId;
        /// <summary>
        /// Stored as a string, unlike the double OPValue of TB_City_Level, so numeric use needs
        /// parsing by the caller.
        /// </summary>
        string opValue;

        public int UOPId
        {
            get { return uopId; }
            set { uopId = value; }
        }
        public long? InstID
        {
            get { return instId; }
            set { instId = value; }
        }
        public int? UserId
        {
            get { return userId; }
            set { userId = value; }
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
        public int? OPId
        {
            get { return opId; }
            set { opId = value; }
        }
        public string OPValue
        {
            get { return opValue; }
            set { opValue = value; }
        }
    }
}
