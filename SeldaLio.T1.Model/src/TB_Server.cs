/*
 * Holds one server entry: an int ID, name and address strings and a nullable Version, behind
 * properties that store whatever they are given.
 */
using System;
using System.Runtime.Serialization.Json;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Server
    {
        private int _ID;
        private string _ServerName;
        /// <summary>
        /// ServerIP is a plain string that nothing here parses or validates, so any text, empty or
        /// null, is kept.
        /// </summary>
        private string _ServerIP;
        private Nullable<int> _Version;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; }
        }

        public string ServerIP
        {
            get { return _ServerIP; }
            set { _ServerIP = value; }
        }

        public Nullable<int> Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
    }
}
