/*
 * Holds one serializable science-type row: an int ScienceTypeID, a SortID string, a name and
 * description, an optional ScienceMaxLevel, a Vesion number and a ClassName, each passed through
 * its property unchecked.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Science_Type
    {
        int scienceTypeId;
        /// <summary>
        /// SortID is a string here, while TB_Obj_Sort keeps its SortId as an int, so matching the
        /// two needs a conversion.
        /// </summary>
        string sortId;
        string scienceName;
        string scienceDesc;
        /// <summary>
        /// Null until set, so a missing maximum is not the same as a maximum of 0.
        /// </summary>
        int? scienceMaxLevel;
        int? vesion;
        string className;

        public int ScienceTypeID
        {
            get { return scienceTypeId; }
            set { scienceTypeId = value; }
        }
        public string SortID
        {
            get { return sortId; }
            set { sortId = value; }
        }
        public string Science_Name
        {
            get { return scienceName; }
            set { scienceName = value; }
        }
        public string Science_Desc
        {
            get { return scienceDesc; }
            set { scienceDesc = value; }
        }
        public int? ScienceMaxLevel
        {
            get { return scienceMaxLevel; }
            set { scienceMaxLevel = value; }
        }
        public int? Vesion
        {
            get { return vesion; }
            set { vesion = value; }
        }
        public string ClassName
        {
            get { return className; }
            set { className = value; }
        }
    }
}
