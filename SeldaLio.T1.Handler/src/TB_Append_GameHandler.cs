/*
 * Turns an MVC form into one TB_Append_Game row plus four TB_Append_Game_References rows, one for
 * each CountryId from 1 to 4, each holding an X/Y position. AddAppend fills a new game entity,
 * adds it, and then writes the four reference rows under the AGId found on that entity. EditAppend
 * loads the game named by the AppendTypeID field, updates it, then finds each country's reference
 * row by AGId and CountryId and overwrites its position. Both methods parse all eight positions
 * through ReadPositions before the first write. The BLL objects come in through the public setters
 * and must be assigned before either method runs.
 */
using System;
using System.Web.Mvc;
using SeldaLio.T1.Common;
using SeldaLio.T1.Exception;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.Handler
{
    /// <summary>
    /// 描述：附加活动  业务服务处理类
    /// </summary>
    public class TB_Append_GameHandler : ITB_Append_GameHandler
    {
        /// <summary>
        /// 附加活动BLL类
        /// </summary>
        private ITB_Append_GameBLL _TB_Append_GameBLL;

        /// <summary>
        /// 附加活动BLL类
        /// </summary>
        public ITB_Append_GameBLL TB_Append_GameBLL
        {
            // This BLL is used by both AddAppend and EditAppend, and the setter does no null
            // check.
            get { return this._TB_Append_GameBLL; }
            set { this._TB_Append_GameBLL = value; }
        }

        /// <summary>
        /// 场景信息BLL类
        /// </summary>
        private ITB_Scene_InfoBLL _TB_Scene_InfoBLL;

        /// <summary>
        /// 场景信息BLL类
        /// </summary>
        public ITB_Scene_InfoBLL TB_Scene_InfoBLL
        {
            get { return this._TB_Scene_InfoBLL; }
            set { this._TB_Scene_InfoBLL = value; }
        }

        /// <summary>
        /// 场景随机表BLL类
        /// </summary>
        private ITB_Scene_Sel_InfoBLL _TB_Scene_Sel_InfoBLL;

        /// <summary>
        /// 场景随机表BLL类
        /// </summary>
        public ITB_Scene_Sel_InfoBLL TB_Scene_Sel_InfoBLL
        {
            get { return this._TB_Scene_Sel_InfoBLL; }
            set { this._TB_Scene_Sel_InfoBLL = value; }
        }

        /// <summary>
        /// 附加活动参考位置BLL类
        /// </summary>
        private ITB_Append_Game_ReferencesBLL _TB_Append_Game_ReferencesBLL;

        /// <summary>
        /// 附加活动参考位置BLL类
        /// </summary>
        public ITB_Append_Game_ReferencesBLL TB_Append_Game_ReferencesBLL
        {
            // This BLL writes and reads the four per-country reference rows.
            get { return this._TB_Append_Game_ReferencesBLL; }
            set { this._TB_Append_Game_ReferencesBLL = value; }
        }

        /// <summary>
        ///  添加附加活动
        /// </summary>
        /// <param name="form">附加活动表单</param>
        /// <returns>新附加活动编号</returns>
        public int AddAppend(FormCollection form)
        {

            try
            {

                TB_Append_Game TB_Append_Game = new TB_Append_Game();
                // A missing field yields null from the form, so ToString throws before anything is
                // saved.
                TB_Append_Game.AGName = form["AGName"].ToString();
                // Convert.ToInt32 throws a FormatException for text such as "12a".
                TB_Append_Game.AttackedCount =  Convert.ToInt32(form["AttackedCount"].ToString());
                TB_Append_Game.MIId =  Convert.ToInt32(form["MIId"].ToString());
                int[] position = ReadPositions(form);
                // AGId is read from this entity once Add returns, so the new id is expected to be
                // on it by then.
                this.TB_Append_GameBLL.Add(TB_Append_Game);

                //阵营参考表
                TB_Append_Game_References Append = new TB_Append_Game_References();
                Append.AGId = TB_Append_Game.AGId;
                // Country n takes position[2n-2] and position[2n-1]; for example, CountryId 3 gets
                // position[4] and position[5], which are RX and RY.
                Append.CountryId = 1;
                Append.AGRPositionX = position[0];
                Append.AGRPositionY = position[1];
                this.TB_Append_Game_ReferencesBLL.Add(Append);

                Append = new TB_Append_Game_References();
                Append.AGId = TB_Append_Game.AGId;
                Append.CountryId = 2;
                Append.AGRPositionX = position[2];
                Append.AGRPositionY = position[3];
                this.TB_Append_Game_ReferencesBLL.Add(Append);

                Append = new TB_Append_Game_References();
                Append.AGId = TB_Append_Game.AGId;
                Append.CountryId = 3;
                Append.AGRPositionX = position[4];
                Append.AGRPositionY = position[5];
                this.TB_Append_Game_ReferencesBLL.Add(Append);

                Append = new TB_Append_Game_References();
                Append.AGId = TB_Append_Game.AGId;
                Append.CountryId = 4;
                Append.AGRPositionX = position[6];
                Append.AGRPositionY = position[7];
                this.TB_Append_Game_ReferencesBLL.Add(Append);

                // This is the id found on the entity after Add, the same id stored in all four
                // reference rows.
                return TB_Append_Game.AGId;
            }
            catch (BusinessException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The positions AX, AY, CX, CY, RX, RY, EX, EY of the form, in that order. They are read before
        /// any row is written, so a missing or non-numeric field throws with nothing saved or changed.
        /// </summary>
        private static int[] ReadPositions(FormCollection form)
        {
            // Each index pairs with the same index in positions, so positions[3] is CY; the order
            // must match the CountryId blocks in both callers.
            string[] names = { "AX", "AY", "CX", "CY", "RX", "RY", "EX", "EY" };
            int[] positions = new int[names.Length];
            // A missing key gives null and ToString throws; non-numeric text makes Convert.ToInt32
            // throw.
            for (int i = 0; i < names.Length; i++)
                positions[i] = Convert.ToInt32(form[names[i]].ToString());
            return positions;
        }

        /// <summary>
        ///  编辑附加活动
        /// </summary>
        /// <param name="form">附加活动表单</param>
        /// <returns>附加活动编号</returns>
        public int EditAppend(FormCollection form)
        {

            try
            {

                // Unlike the other fields this value is not passed through ToString, so a missing
                // AppendTypeID becomes 0 instead of throwing.
                int AGId = Convert.ToInt32(form["AppendTypeID"]);
                TB_Append_Game TB_Append_Game = this.TB_Append_GameBLL.GetModel(AGId);
                TB_Append_Game.AGName = form["AGName"].ToString();
                TB_Append_Game.AttackedCount = Convert.ToInt32(form["AttackedCount"].ToString());
                TB_Append_Game.MIId = Convert.ToInt32(form["MIId"].ToString());
                // Parsing first means a bad position leaves the game row unchanged.
                int[] position = ReadPositions(form);
                // After this update, each reference row is found with a filter such as " AGId='7'
                // AND CountryId='2'" for AGId 7, and the first match is taken.
                this.TB_Append_GameBLL.Update(TB_Append_Game);

                //阵营参考表
                TB_Append_Game_References Append = this.TB_Append_Game_ReferencesBLL.GetList("with(nolock)", " AGId='" + AGId + "' AND CountryId='" + 1 + "'")[0];
                Append.AGRPositionX = position[0];
                Append.AGRPositionY = position[1];
                this.TB_Append_Game_ReferencesBLL.Update(Append);

                // Indexing [0] requires the lookup to return at least one row for this AGId and
                // CountryId.
                Append = this.TB_Append_Game_ReferencesBLL.GetList("with(nolock)", " AGId='" + AGId + "' AND CountryId='" + 2 + "'")[0];
                Append.AGRPositionX = position[2];
                Append.AGRPositionY = position[3];
                this.TB_Append_Game_ReferencesBLL.Update(Append);

                Append = this.TB_Append_Game_ReferencesBLL.GetList("with(nolock)", " AGId='" + AGId + "' AND CountryId='" + 3 + "'")[0];
                Append.AGRPositionX = position[4];
                Append.AGRPositionY = position[5];
                this.TB_Append_Game_ReferencesBLL.Update(Append);

                Append = this.TB_Append_Game_ReferencesBLL.GetList("with(nolock)", " AGId='" + AGId + "' AND CountryId='" + 4 + "'")[0];
                Append.AGRPositionX = position[6];
                Append.AGRPositionY = position[7];
                this.TB_Append_Game_ReferencesBLL.Update(Append);

                // This returns the id taken from the form, not one read back from the stored
                // entity.
                return AGId;
            }
            catch (BusinessException ex)
            {
                throw ex;
            }
        }
    }
}
