/*
 * Holds one task-target row as a plain mutable object: thirteen private fields, each behind a
 * property that assigns and returns the value unchanged. A target names its owner through
 * TaskOrNpc and TaskID, the object being judged through SortId, ObjId and Obj_Att_Id, and the
 * comparison through Judge_Type and Att_Val. No comparison is evaluated here. Any rule on allowed
 * values, such as the text accepted in TaskOrNpc or Is_View, is left to the code that reads or
 * writes the object.
 */
using System;
namespace SeldaLio.T1.Model
{
	        /// <summary>
	        /// Runtime serialization that honours this attribute works on the private fields, so
	        /// their names and types form part of the persisted shape.
	        /// </summary>
	        [Serializable]
    	        /// <summary>
	        /// TB_Gloabal_Task_Target:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_Gloabal_Task_Target
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable long, so it reads 0 until set.
                /// </summary>
                private long _ID;
                /// <summary>
                /// Any string is accepted. The setter does not limit it to the values named in the
                /// summary.
                /// </summary>
                private string _Taskornpc;
                /// <summary>
                /// long? lets the id be absent (null); the class does not check that it matches the
                /// kind stated in TaskOrNpc.
                /// </summary>
                private long? _Taskid;
                /// <summary>
                /// SortId is a non-nullable int while ObjId is a string, so the object id is
                /// carried as text and never parsed here.
                /// </summary>
                private int _Sortid;
                private string _Objid;
                private int? _Obj_Att_Id;
                private string _Judge_Type;
                /// <summary>
                /// This is a double?, unlike the int attribute values in other classes, so
                /// fractional values are kept. Null means no value.
                /// </summary>
                private double? _Att_Val;
                /// <summary>
                /// This is a string, not a bool, so any text is stored. Readers must compare it as
                /// text.
                /// </summary>
                private string _Is_View;
                /// <summary>
                /// Nullable, so a target with no group keeps null rather than 0.
                /// </summary>
                private int? _Gropuid;
                private string _Keyv;
                private int? _Version;
                private string _Classname;
                /// <summary>
                /// ID
                /// </summary>
                public long ID
                {
                    set{ _ID=value;}
                    get{return _ID;}
                }
                /// <summary>
                /// 值join_task或join_npc
                /// </summary>
                public string TaskOrNpc
                {
                    set{ _Taskornpc=value;}
                    get{return _Taskornpc;}
                }
                /// <summary>
                /// 任务号或npc
                /// </summary>
                public long? TaskID
                {
                    set{ _Taskid=value;}
                    get{return _Taskid;}
                }
                /// <summary>
                /// 序列类型id
                /// </summary>
                public int SortId
                {
                    set{ _Sortid=value;}
                    get{return _Sortid;}
                }
                /// <summary>
                /// objID
                /// </summary>
                public string ObjId
                {
                    set{ _Objid=value;}
                    get{return _Objid;}
                }
                /// <summary>
                /// objid对应的属性ID
                /// </summary>
                public int? Obj_Att_Id
                {
                    set{ _Obj_Att_Id=value;}
                    get{return _Obj_Att_Id;}
                }
                /// <summary>
                /// etg等于 大于小于
                /// </summary>
                public string Judge_Type
                {
                    set{ _Judge_Type=value;}
                    get{return _Judge_Type;}
                }
                /// <summary>
                ///任务完成度 AttVal
                /// </summary>
                public double? Att_Val
                {
                    set{ _Att_Val=value;}
                    get{return _Att_Val;}
                }
                /// <summary>
                /// 是否在客户端界面中显示0否1是
                /// </summary>
                public string Is_View
                {
                    set{ _Is_View=value;}
                    get{return _Is_View;}
                }
                /// <summary>
                /// 任务分组iad,只是临时数据
                /// </summary>
                public int? GropuID
                {
                    set{ _Gropuid=value;}
                    get{return _Gropuid;}
                }
                /// <summary>
                /// Stored as given, with no length limit enforced here.
                /// </summary>
                public string KeyV
                {
                    set{ _Keyv=value;}
                    get{return _Keyv;}
                }
                /// <summary>
                /// Only carried; the class never increments or compares it.
                /// </summary>
                public int? Version
                {
                    set{ _Version=value;}
                    get{return _Version;}
                }
                /// <summary>
                /// Free text stored and returned unchanged.
                /// </summary>
                public string ClassName
                {
                    set{ _Classname=value;}
                    get{return _Classname;}
                }
                #endregion Model

    }
}
