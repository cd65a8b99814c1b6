/*
 * Holds one city-level row as a serializable object: an optional city type key, a level number and
 * an OPId with its double OPValue, each passed through its property without checks.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_City_Level
    {
        int olId;
        long? cityTypeId;
        int cityLevel;
        int opId;
        /// <summary>
        /// Kept as a double, unlike the int? OPValue in TB_Obj_Upgrade_Condition and the string
        /// OPValue in TB_User_Obj_Prop, so copying values between them needs a conversion.
        /// </summary>
        double opValue;
        int? version;
        string className;

        public int OLId
        {
            get { return olId; }
            set { olId = value; }
        }
        public long? CityTypeID
        {
            get { return cityTypeId; }
            set { cityTypeId = value; }
        }
        public int CityLevel
        {
            get { return cityLevel; }
            set { cityLevel = value; }
        }
        public int OPId
        {
            get { return opId; }
            set { opId = value; }
        }
        public double OPValue
        {
            get { return opValue; }
            set { opValue = value; }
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
