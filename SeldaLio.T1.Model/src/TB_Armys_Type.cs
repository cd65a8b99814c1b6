/*
 * Holds one army-type row as a mutable serializable object whose twelve properties each read and
 * write one private field with no checks, so callers own every rule about ranges and required
 * values.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    /// Serializable lets field-based formatters store this object, so renaming or retyping a
    /// private field changes the stored shape even when the property names stay the same.
    /// </summary>
    [Serializable]
    public class TB_Armys_Type
    {
        int atId;
        string atName;
        string sortId;
        int buildId;
        string prodMethod;
        /// <summary>
        /// The int? fields start as null while ATId and BuildId start at 0, so only the nullable
        /// ones can tell an unset value apart from zero.
        /// </summary>
        int? isReequipping;
        string description;
        int? maxAmount;
        int? createWaitTime;
        string isLeaded;
        int? version;
        string className;

        public int ATId
        {
            get { return atId; }
            set { atId = value; }
        }
        public string ATName
        {
            get { return atName; }
            set { atName = value; }
        }
        public string SortID
        {
            get { return sortId; }
            set { sortId = value; }
        }
        public int BuildId
        {
            get { return buildId; }
            set { buildId = value; }
        }
        public string ProdMethod
        {
            get { return prodMethod; }
            set { prodMethod = value; }
        }
        public int? IsReequipping
        {
            get { return isReequipping; }
            set { isReequipping = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public int? MaxAmount
        {
            get { return maxAmount; }
            set { maxAmount = value; }
        }
        public int? CreateWaitTime
        {
            get { return createWaitTime; }
            set { createWaitTime = value; }
        }
        public string IsLeaded
        {
            get { return isLeaded; }
            set { isLeaded = value; }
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
