/*
 * Collects the updates sent back to a client: each AddItems call appends one Hashtable to
 * returnObj, describing one add, update or delete under a parent object, and the whole list goes
 * out as one message.
 */
using System;
using System.Collections;

namespace SeldaLio.T1.Sockets.Model
{
    /// <summary>
    /// 返回给客户端的消息体：returnObj中每一项是一条更新（Hashtable，带ClassName）
    /// </summary>
    public class ReturnObject
    {
        /// <summary>
        /// 局部刷新的操作
        /// </summary>
        public enum OperationType
        {
            Add,
            Update,
            Delete
        }

        /// <summary>
        /// 返回项
        /// </summary>
        public ArrayList returnObj { get; set; } = new ArrayList();

        /// <summary>
        /// 添加一条局部刷新：父对象（ID、类名）下键strParentKeyName的值为dObject
        /// </summary>
        public void AddItems(OperationType operationType, long lParentId, string strParentClassName, string strParentKeyName, string strServerKeyName, bool bIsTop, object dObject, string strObjectType, string strPKName)
        {
            Hashtable item = new Hashtable();
            item["id"] = lParentId;
            item["ClassName"] = strParentClassName;
            // The operation name goes out in lower case, so OperationType.Update becomes "update".
            item["serverOperate"] = operationType.ToString().ToLower();
            // The caller-chosen key is written before the fixed keys, so if it equals
            // "serverKeyName", "isTop", "objectType" or "PKName" those later writes replace
            // dObject, and if it equals "id" or "ClassName" it replaces them instead.
            item[strParentKeyName] = dObject;
            item["serverKeyName"] = strServerKeyName;
            item["isTop"] = bIsTop;
            item["objectType"] = strObjectType;
            item["PKName"] = strPKName;
            returnObj.Add(item);
        }
    }
}
