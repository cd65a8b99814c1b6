/*
 * Holds one country record in five fields behind get/set properties that do no checks. It is
 * marked [Serializable], so the runtime serializer copies the private fields directly.
 */
using System;
using System.Runtime.Serialization.Json;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Country
    {
        /// <summary>
        /// CountryId is a non-nullable int, so an instance that was never assigned one reports 0
        /// rather than null.
        /// </summary>
        private int _CountryId;
        private string _CountryName;
        private string _CountryDesc;
        private Nullable<int> _Vesion;
        private string _ClassName;

        public int CountryId
        {
            get { return _CountryId; }
            set { _CountryId = value; }
        }

        public string CountryName
        {
            get { return _CountryName; }
            set { _CountryName = value; }
        }

        public string CountryDesc
        {
            get { return _CountryDesc; }
            set { _CountryDesc = value; }
        }

        public Nullable<int> Vesion
        {
            get { return _Vesion; }
            set { _Vesion = value; }
        }

        public string ClassName
        {
            get { return _ClassName; }
            set { _ClassName = value; }
        }
    }
}
