/*
 * Declares synchronisation operations for pass, hard, material, task target, scene and related
 * records. Each method takes a record or group id plus a connection string naming the database to
 * use, and returns nothing.
 */
using SeldaLio.T1.Model;
using SeldaLio.T1.Common;


namespace SeldaLio.T1.Handler
{
    /// <summary>
    /// Handler接口
    /// </summary>
    public interface ISyncAppend
    {
        /// <summary>
        /// 同步
        /// </summary>
        void SyncPass(int ID, string DatabaseConn);
        void SyncHard(int ID, string DatabaseConn);
        /// <summary>
        /// Unlike SyncHard, this is keyed by the pass id rather than a hard id.
        /// </summary>
        void SyncHardGroup(int PassID, string DatabaseConn);
        /// <summary>
        /// This is keyed by a group id, not a material id.
        /// </summary>
        void SyncPass_Material(int GroupID, string DatabaseConn);
        void SyncTB_Gloabal_Task_Target(int PassID, string DatabaseConn);
        void SyncTB_Scene_Info(int SIId, string DatabaseConn);

        void SyncMB(int ID, string DatabaseConn);
        void SyncJL(int ID, string DatabaseConn);
        void SyncNPC(int ID, string DatabaseConn);
        void SyncMaterial(int ID, string DatabaseConn);
        void SyncMaterialType(int ID, string DatabaseConn);
    }
}
