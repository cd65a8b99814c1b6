/*
 * Holds one queue entry as a serializable object, pairing a long queue key with an optional build
 * instance key, a queue type string and an optional last-used time.
 */
using System;

namespace SeldaLio.T1.Model
{
    [Serializable]
    public class TB_Build_Queue
    {
        long queueId;
        long? buildInstId;
        string queueType;
        /// <summary>
        /// Null until set; the setter stores whatever DateTime it is given, Kind included, with no
        /// conversion to local or UTC.
        /// </summary>
        DateTime? lastUsedTime;
        int? version;
        string className;

        public long QueueID
        {
            get { return queueId; }
            set { queueId = value; }
        }
        public long? BuildInstID
        {
            get { return buildInstId; }
            set { buildInstId = value; }
        }
        public string QueueType
        {
            get { return queueType; }
            set { queueType = value; }
        }
        public DateTime? LastUsedTime
        {
            get { return lastUsedTime; }
            set { lastUsedTime = value; }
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
