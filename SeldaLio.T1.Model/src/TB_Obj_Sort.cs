/*
 * Holds one serializable sort row with an int SortId, a SortName, a ParentSortId holding another
 * sort's id, an optional Version and a ClassName string.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Obj_Sort
    {
        int sortId;
        string sortName;
        /// <summary>
        /// A plain int, so an unset parent reads 0; nothing here stops a sort from naming itself as
        /// its own parent.
        /// </summary>
        int parentSortId;
        int? version;
        string className;

        public int SortId
        {
            get { return sortId; }
            set { sortId = value; }
        }
        public string SortName
        {
            get { return sortName; }
            set { sortName = value; }
        }
        public int ParentSortId
        {
            get { return parentSortId; }
            set { parentSortId = value; }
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
