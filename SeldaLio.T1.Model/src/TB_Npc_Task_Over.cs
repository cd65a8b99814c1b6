/*
 * Serializable data object of nine properties, each passing straight through to one private field.
 * ID is a non-nullable long that reads as 0 until set, and UserID, TaskID, time and Version are
 * nullable. Type, State and DelState are plain strings that hold whatever text is assigned, with
 * no set of allowed values enforced.
 */
using System;

namespace SeldaLio.T1.Model
{
    /// <summary>
    ///实体类TB_Npc_Task_Over
    /// </summary>
    [Serializable]
    public class TB_Npc_Task_Over
    {
        #region Model
        private long _id;
        public long ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private Nullable<int> _userId;
        public Nullable<int> UserID
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _type;
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        private Nullable<int> _taskId;
        public Nullable<int> TaskID
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        /// <summary>
        /// The time property keeps a Nullable&lt;DateTime&gt; as given, with its Kind unchanged, so
        /// whether it is local or UTC depends on whoever sets it.
        /// </summary>
        private Nullable<DateTime> _time;
        public Nullable<DateTime> time
        {
            get { return _time; }
            set { _time = value; }
        }
        private string _state;
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _delState;
        public string DelState
        {
            get { return _delState; }
            set { _delState = value; }
        }
        private Nullable<int> _version;
        public Nullable<int> Version
        {
            get { return _version; }
            set { _version = value; }
        }
        private string _className;
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }
        #endregion Model
    }
}
