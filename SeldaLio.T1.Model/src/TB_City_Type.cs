/*
 * Holds one city type as a serializable object with a long key, a name, a description string and a
 * ClassName, each read and written through a plain property.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_City_Type
    {
        /// <summary>
        /// A long, matching the long? CityTypeID kept in TB_City_Level.
        /// </summary>
        long cityTypeId;
        string cityTypeName;
        string cityTypeDes;
        string className;

        public long CityTypeID
        {
            get { return cityTypeId; }
            set { cityTypeId = value; }
        }
        public string CityTypeName
        {
            get { return cityTypeName; }
            set { cityTypeName = value; }
        }
        public string CityTypeDes
        {
            get { return cityTypeDes; }
            set { cityTypeDes = value; }
        }
        public string ClassName
        {
            get { return className; }
            set { className = value; }
        }
    }
}
