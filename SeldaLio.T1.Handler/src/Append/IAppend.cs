using System.Collections;
using FluorineFx;

namespace SeldaLio.T1.Handler.Append
{
    /// <summary>
    /// 关卡Handler接口
    /// </summary>
    public interface IAppend
    {
        /// <summary>
        /// 取得关卡信息
        /// </summary>
        /// <param name="AppendID"></param>
        /// <returns></returns>
        Hashtable FlexGetAppend(int AppendID);

        /// <summary>
        /// Takes an untyped ActionScript object from the Flex client, so its field names must match
        /// what the client sends.
        /// </summary>
        void SaveAppendPoint(ASObject obj);
    }
}
