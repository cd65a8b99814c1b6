/*
 * Builds a nested Hashtable tree for one append game record and writes map coordinates back to one
 * of its relation rows. FlexGetAppend loads the record, its relation rows and each relation's pass
 * rows, producing a campaign table that holds tollgates, each holding battle maps named from the
 * pass difficulty list. SaveAppendPoint reads id, x and y from a FluorineFx ASObject and updates
 * the matching relation row. The four BLL services are looked up lazily from the Spring context by
 * object name and cached in public fields, which the setters can overwrite.
 */
using FluorineFx;
using SeldaLio.T1.Common;
using SeldaLio.T1.Handler.Dictionary;
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SeldaLio.T1.Common.Spring;

namespace SeldaLio.T1.Handler.Append
{
    public class Append : IAppend
    {
        /// <summary>
        /// Backing field for the lazy property below; while it is null the next get resolves the
        /// service from Spring, and after that the cached instance is reused.
        /// </summary>
        public ITB_Append_GameBLL _TB_Append_GameBLL;
        public ITB_Append_GameBLL TB_Append_GameBLL
        {
            get
            {
                if (_TB_Append_GameBLL == null)
                {
                    // Looked up by the object name tb_append_gameBLL; the other three properties
                    // follow the same pattern with their own names.
                    _TB_Append_GameBLL = SpringHelper.GetObjectWithSpringContext<ITB_Append_GameBLL>("tb_append_gameBLL");
                }
                return _TB_Append_GameBLL;
            }
            set
            {
                // Assigning a service here skips the Spring lookup; assigning null makes the next
                // get look it up again.
                _TB_Append_GameBLL = value;
            }
        }
        public ITB_Append_Pass_RelationBLL _TB_Append_Pass_RelationBLL;
        public ITB_Append_Pass_RelationBLL TB_Append_Pass_RelationBLL
        {
            get
            {
                if (_TB_Append_Pass_RelationBLL == null)
                {
                    _TB_Append_Pass_RelationBLL = SpringHelper.GetObjectWithSpringContext<ITB_Append_Pass_RelationBLL>("tb_append_pass_relationBLL");
                }
                return _TB_Append_Pass_RelationBLL;
            }
            set
            {
                _TB_Append_Pass_RelationBLL = value;
            }
        }

        public ITB_PassBLL _TB_PassBLL;
        public ITB_PassBLL TB_PassBLL
        {
            get
            {
                if (_TB_PassBLL == null)
                {
                    _TB_PassBLL = SpringHelper.GetObjectWithSpringContext<ITB_PassBLL>("tb_passBLL");
                }
                return _TB_PassBLL;
            }
            set
            {
                _TB_PassBLL = value;
            }
        }

        public ITB_Pass_HardBLL _TB_Pass_HardBLL;
        public ITB_Pass_HardBLL TB_Pass_HardBLL
        {
            get
            {
                if (_TB_Pass_HardBLL == null)
                {
                    _TB_Pass_HardBLL = SpringHelper.GetObjectWithSpringContext<ITB_Pass_HardBLL>("tb_pass_hardBLL");
                }
                return _TB_Pass_HardBLL;
            }
            set
            {
                _TB_Pass_HardBLL = value;
            }
        }

        /// <summary>
        /// Makes one GetModel call, one difficulty list call and one relation list call, then one
        /// pass list call per relation, so 3 relations cost 6 BLL calls.
        /// </summary>
        public Hashtable FlexGetAppend(int AppendID)
        {
            TB_Append_Game append = TB_Append_GameBLL.GetModel(AppendID);
            Hashtable h = new Hashtable();
            h["Id"] = AppendID;
            h["className"] = "Campaign";
            h["name"] = append.AGName;
            h["mapid"] = append.MIId;
            // Every difficulty row is loaded once up front so each pass name below is matched in
            // memory.
            IList<TB_Pass_Hard> lst_Pass_Hard = TB_Pass_HardBLL.GetList("with(nolock)", "");
            // The condition is built by concatenation, so AppendID 7 gives AGId=7.
            IList<TB_Append_Pass_Relation> lst_Relation = TB_Append_Pass_RelationBLL.GetList("with(nolock)", "AGId=" + AppendID);
            IList<Hashtable> tollgates = new List<Hashtable>();
            Hashtable tollgate;
            IList<Hashtable> Lst_battleMaps;
            IList<TB_Pass> Lst_Pass;
            Hashtable battleMap;
            foreach (TB_Append_Pass_Relation relation in lst_Relation)
            {
                tollgate = new Hashtable();
                tollgate["id"] = relation.RelationID;
                tollgate["className"] = "Tollgate ";
                tollgate["map_X"] = relation.MapX;
                tollgate["map_Y"] = relation.MapY;
                tollgate["name"] = relation.PassName;
                Lst_battleMaps = new List<Hashtable>();
                Lst_Pass = TB_PassBLL.GetList("with(nolock)", "RelationID=" + relation.RelationID);
                foreach (TB_Pass pass in Lst_Pass)
                {
                    battleMap = new Hashtable();
                    battleMap["id"] = pass.PassId;
                    battleMap["className"] = "BattleMap";
                    battleMap["mapid"] = pass.MIId;
                    // A pass with PHId 2 takes the PHName of the first difficulty row whose PHId
                    // is 2; with no match the name keeps the empty default.
                    List<TB_Pass_Hard> Pass_Hard = lst_Pass_Hard.Where(item => item.PHId == pass.PHId).ToList();
                    battleMap["name"] = "";
                    if (Pass_Hard.Count > 0)
                        battleMap["name"] = Pass_Hard[0].PHName;
                    Lst_battleMaps.Add(battleMap);
                }
                tollgate["battleMaps"] = Lst_battleMaps;
                tollgates.Add(tollgate);
            }

            // With no relation rows, tollgates is an empty list; a relation with no passes
            // likewise gets an empty battleMaps list.
            h["tollgates"] = tollgates;
            return h;
        }

        public void SaveAppendPoint(ASObject obj)
        {
            // Convert.ToInt32 accepts numeric strings as well as numbers; a non-numeric string
            // throws FormatException before any lookup.
            int id = Convert.ToInt32(obj["id"]);
            int x = Convert.ToInt32(obj["x"]);
            int y = Convert.ToInt32(obj["y"]);

            TB_Append_Pass_Relation model = TB_Append_Pass_RelationBLL.GetModel(id);
            // Only MapX and MapY are changed on the fetched model before it is handed to Update.
            model.MapX = x;
            model.MapY = y;

            TB_Append_Pass_RelationBLL.Update(model);
        }
    }
}
