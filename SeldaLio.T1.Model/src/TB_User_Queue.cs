/*
 * Wraps a single UserId in a serializable object, with a property that stores and returns the
 * value unchanged.
 */
using System;

namespace SeldaLio.T1.Model
{
	        [Serializable]
    	        /// <summary>
	        /// TB_User_Queue:实体类(属性说明自动提取数据库字段的描述信息)
	        /// </summary>
	        public class TB_User_Queue
	        {
    
                #region Model
                /// <summary>
                /// Non-nullable, so UserId reads 0 until assigned.
                /// </summary>
                private int _Userid;
                /// <summary>
                /// 玩家id
                /// </summary>
                public int UserId
                {
                    set{ _Userid=value;}
                    get{return _Userid;}
                }
                #endregion Model

    }
}
