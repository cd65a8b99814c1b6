/*
 * Holds one serializable instance row: a long InstID key, an optional UserID, the sort and object
 * ids of the instance itself, and the same pair plus an optional ParentInstID for its parent; no
 * property checks its value.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Obj_Inst2
    {
        long instId;
        int? userId;
        int parentSortId;
        int parentObjId;
        /// <summary>
        /// The only nullable parent link; ParentSortID and ParentObjId are plain ints that read 0
        /// when unset.
        /// </summary>
        long? parentInstId;
        int sortId;
        int objId;

        public long InstID
        {
            get { return instId; }
            set { instId = value; }
        }
        public int? UserID
        {
            get { return userId; }
            set { userId = value; }
        }
        public int ParentSortID
        {
            get { return parentSortId; }
            set { parentSortId = value; }
        }
        public int ParentObjId
        {
            get { return parentObjId; }
            set { parentObjId = value; }
        }
        public long? ParentInstID
        {
            get { return parentInstId; }
            set { parentInstId = value; }
        }
        public int SortID
        {
            get { return sortId; }
            set { sortId = value; }
        }
        public int ObjId
        {
            get { return objId; }
            set { objId = value; }
        }
    }
}
