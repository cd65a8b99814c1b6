using System.Collections.Generic;
using System.Collections;
using FluorineFx;

namespace SeldaLio.T1.Handler.Pass
{
    /// <summary>
    /// 关卡Handler接口
    /// </summary>
    public interface IPass
    {
        /// <summary>
        /// 取得物件
        /// </summary>
        /// <param name="iParentID"></param>
        /// <returns></returns>
        IList<Hashtable> GetMaterial(int iParentID);

        /// <summary>
        /// 取得关卡特殊关系
        /// </summary>
        /// <param name="PassID"></param>
        /// <returns></returns>
        Hashtable GetPassMaterial(int PassID);

        /// <summary>
        /// 保存关卡特殊关系
        /// </summary>
        /// <param name="obj"></param>
        void SavePassMaterial(ASObject obj);

        /// <summary>
        /// 复制关底复制
        /// </summary>
        /// <param name="iHardID"></param>
        /// <param name="iToPassID"></param>
        /// <param name="iToHardID"></param>
        void CopyHard(int iHardID, int iToPassID, int iToHardID);

        /// <summary>
        /// 删除关底
        /// </summary>
        /// <param name="ID"></param>
        void DelPassHard(int ID);

        /// <summary>
        /// 删除关卡
        /// </summary>
        /// <param name="ID"></param>
        void DelPass(int ID);

        /// <summary>
        /// 删除周边关卡
        /// </summary>
        /// <param name="ID"></param>
        void DelAppend(int ID);
    }
}
