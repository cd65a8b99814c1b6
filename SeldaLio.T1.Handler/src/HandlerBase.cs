/*
 * Gives handler subclasses business-logic services for dictionary, player, city, battle and other
 * game data, each through a property over a private field. The first read of a property whose
 * field is null asks SpringHelper for the object registered under a fixed lowercase name, stores
 * it, and returns it. Later reads on that handler instance reuse the stored reference. A setter
 * lets a caller supply the service directly, so no lookup happens if it is set before the first
 * read, while setting null makes the next read look it up again. The fields are per instance, so
 * separate handlers keep separate references.
 */
using SeldaLio.T1.IBLL;
using SeldaLio.T1.Common.Spring;

namespace SeldaLio.T1.Handler
{
    public class HandlerBase
    {
        #region 字典管理

        /// <summary>
        /// Backing fields for the dictionary-table services; each is null until its property's
        /// getter resolves it or its setter assigns it, and a null field is what triggers a lookup.
        /// </summary>
        private ITB_Build_ActionBLL _tb_build_actionBLL;
        private ITB_Build_InflBLL _tb_build_inflBLL;
        private ITB_Build_LevelBLL _tb_build_levelBLL;
        private ITB_Build_PropBLL _tb_build_propBLL;
        private ITB_Build_TribeBLL _tb_build_tribeBLL;
        private ITB_Build_TypeBLL _tb_build_typeBLL;
        private ITB_Build_Upgrade_ConditionBLL _tb_build_upgrade_conditionBLL;
        private ITB_City_LevelBLL _tb_city_levelBLL;
        private ITB_City_PropBLL _tb_city_propBLL;
        private ITB_CountryBLL _tb_countryBLL;
        private ITB_Obj_SortBLL _tb_obj_sortBLL;
        private ITB_ResBLL _tb_resBLL;
        private ITB_User_LevelBLL _tb_user_levelBLL;
        private ITB_User_PropBLL _tb_user_propBLL;

        /// <summary>
        /// Trace: the first get finds _tb_build_actionBLL null, fetches the object named
        /// "tb_build_actionBLL", stores it and returns it; a second get skips SpringHelper and
        /// returns that same stored reference.
        /// </summary>
        public ITB_Build_ActionBLL tb_build_actionBLL
        {
            get
            {
                // The null test is the only guard, so if the lookup itself yields null, nothing is
                // cached and every later read repeats the lookup.
                if (_tb_build_actionBLL == null)
                {
                    // The object is chosen by this name string, so renaming the property or field
                    // leaves the lookup unchanged.
                    _tb_build_actionBLL = SpringHelper.GetObjectWithSpringContext<ITB_Build_ActionBLL>("tb_build_actionBLL");
                }
                return _tb_build_actionBLL;
            }
            // Assigning a service here before the first read, for example a test double, means the
            // getter never consults SpringHelper; assigning null re-arms the lookup.
            set { _tb_build_actionBLL = value; }
        }

        /// <summary>
        /// Same lazy pattern with its own field, so resolving this service never resolves any other
        /// property's service.
        /// </summary>
        public ITB_Build_InflBLL tb_build_inflBLL
        {
            get
            {
                if (_tb_build_inflBLL == null)
                {
                    _tb_build_inflBLL = SpringHelper.GetObjectWithSpringContext<ITB_Build_InflBLL>("tb_build_inflBLL");
                }
                return _tb_build_inflBLL;
            }
            set { _tb_build_inflBLL = value; }
        }

        /// <summary>
        /// Because each property caches separately, a handler that only reads tb_build_levelBLL
        /// triggers no lookups for the other services.
        /// </summary>
        public ITB_Build_LevelBLL tb_build_levelBLL
        {
            get
            {
                if (_tb_build_levelBLL == null)
                {
                    _tb_build_levelBLL = SpringHelper.GetObjectWithSpringContext<ITB_Build_LevelBLL>("tb_build_levelBLL");
                }
                return _tb_build_levelBLL;
            }
            set { _tb_build_levelBLL = value; }
        }

        /// <summary>
        /// In this region each lookup key is exactly the property name, here "tb_build_propBLL",
        /// which keeps the mapping easy to check.
        /// </summary>
        public ITB_Build_PropBLL tb_build_propBLL
        {
            get
            {
                if (_tb_build_propBLL == null)
                {
                    _tb_build_propBLL = SpringHelper.GetObjectWithSpringContext<ITB_Build_PropBLL>("tb_build_propBLL");
                }
                return _tb_build_propBLL;
            }
            set { _tb_build_propBLL = value; }
        }

        /// <summary>
        /// Resolved under "tb_build_tribeBLL" on first read and reused afterwards by this handler
        /// instance.
        /// </summary>
        public ITB_Build_TribeBLL tb_build_tribeBLL
        {
            get
            {
                if (_tb_build_tribeBLL == null)
                {
                    _tb_build_tribeBLL = SpringHelper.GetObjectWithSpringContext<ITB_Build_TribeBLL>("tb_build_tribeBLL");
                }
                return _tb_build_tribeBLL;
            }
            set { _tb_build_tribeBLL = value; }
        }

        /// <summary>
        /// Resolved under "tb_build_typeBLL"; a setter assignment replaces whatever was cached,
        /// including an object already fetched.
        /// </summary>
        public ITB_Build_TypeBLL tb_build_typeBLL
        {
            get
            {
                if (_tb_build_typeBLL == null)
                {
                    _tb_build_typeBLL = SpringHelper.GetObjectWithSpringContext<ITB_Build_TypeBLL>("tb_build_typeBLL");
                }
                return _tb_build_typeBLL;
            }
            set { _tb_build_typeBLL = value; }
        }

        /// <summary>
        /// The lookup key repeats the property name verbatim, underscores included, so
        /// "tb_build_upgrade_conditionBLL" has to match the configured object name exactly.
        /// </summary>
        public ITB_Build_Upgrade_ConditionBLL tb_build_upgrade_conditionBLL
        {
            get
            {
                if (_tb_build_upgrade_conditionBLL == null)
                {
                    _tb_build_upgrade_conditionBLL = SpringHelper.GetObjectWithSpringContext<ITB_Build_Upgrade_ConditionBLL>("tb_build_upgrade_conditionBLL");
                }
                return _tb_build_upgrade_conditionBLL;
            }
            set { _tb_build_upgrade_conditionBLL = value; }
        }

        /// <summary>
        /// Resolved under "tb_city_levelBLL"; a null field after a failed or null lookup is retried
        /// on the next read.
        /// </summary>
        public ITB_City_LevelBLL tb_city_levelBLL
        {
            get
            {
                if (_tb_city_levelBLL == null)
                {
                    _tb_city_levelBLL = SpringHelper.GetObjectWithSpringContext<ITB_City_LevelBLL>("tb_city_levelBLL");
                }
                return _tb_city_levelBLL;
            }
            set { _tb_city_levelBLL = value; }
        }

        /// <summary>
        /// Resolved under "tb_city_propBLL" on first read.
        /// </summary>
        public ITB_City_PropBLL tb_city_propBLL
        {
            get
            {
                if (_tb_city_propBLL == null)
                {
                    _tb_city_propBLL = SpringHelper.GetObjectWithSpringContext<ITB_City_PropBLL>("tb_city_propBLL");
                }
                return _tb_city_propBLL;
            }
            set { _tb_city_propBLL = value; }
        }

        /// <summary>
        /// Resolved under "tb_countryBLL", the property name as it stands.
        /// </summary>
        public ITB_CountryBLL tb_countryBLL
        {
            get
            {
                if (_tb_countryBLL == null)
                {
                    _tb_countryBLL = SpringHelper.GetObjectWithSpringContext<ITB_CountryBLL>("tb_countryBLL");
                }
                return _tb_countryBLL;
            }
            set { _tb_countryBLL = value; }
        }

        /// <summary>
        /// Resolved under "tb_obj_sortBLL" on first read and kept for later reads.
        /// </summary>
        public ITB_Obj_SortBLL tb_obj_sortBLL
        {
            get
            {
                if (_tb_obj_sortBLL == null)
                {
                    _tb_obj_sortBLL = SpringHelper.GetObjectWithSpringContext<ITB_Obj_SortBLL>("tb_obj_sortBLL");
                }
                return _tb_obj_sortBLL;
            }
            set { _tb_obj_sortBLL = value; }
        }

        /// <summary>
        /// Resolved under "tb_resBLL" on first read and kept for later reads.
        /// </summary>
        public ITB_ResBLL tb_resBLL
        {
            get
            {
                if (_tb_resBLL == null)
                {
                    _tb_resBLL = SpringHelper.GetObjectWithSpringContext<ITB_ResBLL>("tb_resBLL");
                }
                return _tb_resBLL;
            }
            set { _tb_resBLL = value; }
        }

        /// <summary>
        /// Resolved under "tb_user_levelBLL"; it shares no cache with tb_user_propBLL despite the
        /// similar name.
        /// </summary>
        public ITB_User_LevelBLL tb_user_levelBLL
        {
            get
            {
                if (_tb_user_levelBLL == null)
                {
                    _tb_user_levelBLL = SpringHelper.GetObjectWithSpringContext<ITB_User_LevelBLL>("tb_user_levelBLL");
                }
                return _tb_user_levelBLL;
            }
            set { _tb_user_levelBLL = value; }
        }

        /// <summary>
        /// TB_User_PropHandler.GetAllTB_User_Prop reads this property, so its first call on a
        /// handler is the one that performs the lookup.
        /// </summary>
        public ITB_User_PropBLL tb_user_propBLL
        {
            get
            {
                if (_tb_user_propBLL == null)
                {
                    _tb_user_propBLL = SpringHelper.GetObjectWithSpringContext<ITB_User_PropBLL>("tb_user_propBLL");
                }
                return _tb_user_propBLL;
            }
            set { _tb_user_propBLL = value; }
        }
        #endregion

        #region 玩家数据

        /// <summary>
        /// Player-data cache; unlike the dictionary region, the property name here differs from the
        /// object name it resolves.
        /// </summary>
        private ITB_User_InstBLL _User_Inst_BLL;

        public ITB_User_InstBLL User_Inst_BLL
        {
            get
            {
                if (_User_Inst_BLL == null)
                {
                    // User_Inst_BLL maps to "tb_user_instBLL", so this key cannot be derived from
                    // the property name and must be kept in step by hand.
                    _User_Inst_BLL = SpringHelper.GetObjectWithSpringContext<ITB_User_InstBLL>("tb_user_instBLL");
                }
                return _User_Inst_BLL;
            }
            set { _User_Inst_BLL = value; }
        }

        #endregion

        #region 城数据

        /// <summary>
        /// City-data caches; from here on, field and property names are in mixed case while the
        /// lookup keys stay lowercase.
        /// </summary>
        private ITB_User_CityBLL _TB_User_CityBLL;

        /// <summary>
        /// Resolved under "tb_user_cityBLL", the property name lowercased.
        /// </summary>
        public ITB_User_CityBLL TB_User_CityBLL
        {
            get
            {
                if (_TB_User_CityBLL == null)
                {
                    _TB_User_CityBLL = SpringHelper.GetObjectWithSpringContext<ITB_User_CityBLL>("tb_user_cityBLL");
                }
                return _TB_User_CityBLL;
            }
            set { _TB_User_CityBLL = value; }
        }

        private ITB_User_City_Buld_InstBLL _TB_User_City_Buld_InstBLL;
        /// <summary>
        /// The lookup key keeps the "Buld" spelling of the type, so changing the spelling in the
        /// key alone would change which object is requested.
        /// </summary>
        public ITB_User_City_Buld_InstBLL TB_User_City_Buld_InstBLL
        {
            get
            {
                if (_TB_User_City_Buld_InstBLL == null)
                {
                    _TB_User_City_Buld_InstBLL = SpringHelper.GetObjectWithSpringContext<ITB_User_City_Buld_InstBLL>("tb_user_city_buld_instBLL");
                }
                return _TB_User_City_Buld_InstBLL;
            }
            set { _TB_User_City_Buld_InstBLL = value; }
        }

        private ITB_User_Defense_Buld_InstBLL _TB_User_Defense_Buld_InstBLL;
        /// <summary>
        /// Resolved under "tb_user_defense_buld_instBLL", again with the "Buld" spelling.
        /// </summary>
        public ITB_User_Defense_Buld_InstBLL TB_User_Defense_Buld_InstBLL
        {
            get
            {
                if (_TB_User_Defense_Buld_InstBLL == null)
                {
                    _TB_User_Defense_Buld_InstBLL = SpringHelper.GetObjectWithSpringContext<ITB_User_Defense_Buld_InstBLL>("tb_user_defense_buld_instBLL");
                }
                return _TB_User_Defense_Buld_InstBLL;
            }
            set { _TB_User_Defense_Buld_InstBLL = value; }
        }

        #endregion

        #region 战斗数据

        private ITB_Append_GameBLL _ITB_Append_GameBLL;

        public ITB_Append_GameBLL TB_Append_GameBLL
        {
            get
            {
                if (_ITB_Append_GameBLL == null)
                {
                    _ITB_Append_GameBLL = SpringHelper.GetObjectWithSpringContext<ITB_Append_GameBLL>("tb_append_gameBLL");
                }
                return _ITB_Append_GameBLL;
            }
            set { _ITB_Append_GameBLL = value; }
        }

        private ITB_Append_Game_ReferencesBLL _TB_Append_Game_ReferencesBLL;

        /// <summary>
        /// Resolved under "tb_append_game_referencesBLL"; independent of TB_Append_GameBLL, so
        /// reading one does not resolve the other.
        /// </summary>
        public ITB_Append_Game_ReferencesBLL TB_Append_Game_ReferencesBLL
        {
            get
            {
                if (_TB_Append_Game_ReferencesBLL == null)
                {
                    _TB_Append_Game_ReferencesBLL = SpringHelper.GetObjectWithSpringContext<ITB_Append_Game_ReferencesBLL>("tb_append_game_referencesBLL");
                }
                return _TB_Append_Game_ReferencesBLL;
            }
            set { _TB_Append_Game_ReferencesBLL = value; }
        }

        private ITB_Append_Pass_RelationBLL _TB_Append_Pass_RelationBLL;

        /// <summary>
        /// Resolved under "tb_append_pass_relationBLL" on first read.
        /// </summary>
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
            set { _TB_Append_Pass_RelationBLL = value; }
        }

        private ITB_PassBLL _TB_PassBLL;

        /// <summary>
        /// Resolved under "tb_passBLL"; the other pass-related services below each keep their own
        /// field and lookup.
        /// </summary>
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
            set { _TB_PassBLL = value; }
        }

        private ITB_Pass_HardBLL _TB_Pass_HardBLL;

        /// <summary>
        /// Resolved under "tb_pass_hardBLL" on first read and kept for later reads.
        /// </summary>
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
            set { _TB_Pass_HardBLL = value; }
        }

        private ITB_Pass_Group_TypeBLL _TB_Pass_Group_TypeBLL;

        /// <summary>
        /// Resolved under "tb_pass_group_typeBLL" on first read and kept for later reads.
        /// </summary>
        public ITB_Pass_Group_TypeBLL TB_Pass_Group_TypeBLL
        {
            get
            {
                if (_TB_Pass_Group_TypeBLL == null)
                {
                    _TB_Pass_Group_TypeBLL = SpringHelper.GetObjectWithSpringContext<ITB_Pass_Group_TypeBLL>("tb_pass_group_typeBLL");
                }
                return _TB_Pass_Group_TypeBLL;
            }
            set { _TB_Pass_Group_TypeBLL = value; }
        }

        private ITB_Pass_MaterialBLL _TB_Pass_MaterialBLL;

        /// <summary>
        /// Resolved under "tb_pass_materialBLL"; separate from TB_MaterialBLL in the material
        /// region.
        /// </summary>
        public ITB_Pass_MaterialBLL TB_Pass_MaterialBLL
        {
            get
            {
                if (_TB_Pass_MaterialBLL == null)
                {
                    _TB_Pass_MaterialBLL = SpringHelper.GetObjectWithSpringContext<ITB_Pass_MaterialBLL>("tb_pass_materialBLL");
                }
                return _TB_Pass_MaterialBLL;
            }
            set { _TB_Pass_MaterialBLL = value; }
        }

        private ITB_Pass_PartBLL _TB_Pass_PartBLL;
        /// <summary>
        /// Resolved under "tb_pass_partBLL", the last service in the battle-data region.
        /// </summary>
        public ITB_Pass_PartBLL TB_Pass_PartBLL
        {
            get
            {
                if (_TB_Pass_PartBLL == null)
                {
                    _TB_Pass_PartBLL = SpringHelper.GetObjectWithSpringContext<ITB_Pass_PartBLL>("tb_pass_partBLL");
                }
                return _TB_Pass_PartBLL;
            }
            set { _TB_Pass_PartBLL = value; }
        }



        #endregion

        #region Gloabal

        private ITB_Gloabal_Task_TargetBLL _TB_Gloabal_Task_TargetBLL;

        /// <summary>
        /// The key "tb_gloabal_task_targetBLL" follows the property's "Gloabal" spelling in
        /// lowercase.
        /// </summary>
        public ITB_Gloabal_Task_TargetBLL TB_Gloabal_Task_TargetBLL
        {
            get
            {
                if (_TB_Gloabal_Task_TargetBLL == null)
                {
                    _TB_Gloabal_Task_TargetBLL = SpringHelper.GetObjectWithSpringContext<ITB_Gloabal_Task_TargetBLL>("tb_gloabal_task_targetBLL");
                }
                return _TB_Gloabal_Task_TargetBLL;
            }
            set { _TB_Gloabal_Task_TargetBLL = value; }
        }

        #endregion

        #region NPC

        private ITB_NpcBLL _TB_NpcBLL;

        /// <summary>
        /// Resolved under "tb_npcBLL" on first read and kept for later reads.
        /// </summary>
        public ITB_NpcBLL TB_NpcBLL
        {
            get
            {
                if (_TB_NpcBLL == null)
                {
                    _TB_NpcBLL = SpringHelper.GetObjectWithSpringContext<ITB_NpcBLL>("tb_npcBLL");
                }
                return _TB_NpcBLL;
            }
            set { _TB_NpcBLL = value; }
        }

        #endregion

        #region 关卡奖励

        private ITB_Pass_RewardBLL _TB_Pass_RewardBLL;
        /// <summary>
        /// Resolved under "tb_pass_rewardBLL"; it is not grouped with the other pass services but
        /// follows the same lazy pattern.
        /// </summary>
        public ITB_Pass_RewardBLL TB_Pass_RewardBLL
        {
            get
            {
                if (_TB_Pass_RewardBLL == null)
                {
                    _TB_Pass_RewardBLL = SpringHelper.GetObjectWithSpringContext<ITB_Pass_RewardBLL>("tb_pass_rewardBLL");
                }
                return _TB_Pass_RewardBLL;
            }
            set { _TB_Pass_RewardBLL = value; }
        }

        #endregion

        #region 场景元素

        private ITB_Scene_InfoBLL _TB_Scene_InfoBLL;

        /// <summary>
        /// Resolved under "tb_scene_infoBLL" on first read.
        /// </summary>
        public ITB_Scene_InfoBLL TB_Scene_InfoBLL
        {
            get
            {
                if (_TB_Scene_InfoBLL == null)
                {
                    _TB_Scene_InfoBLL = SpringHelper.GetObjectWithSpringContext<ITB_Scene_InfoBLL>("tb_scene_infoBLL");
                }
                return _TB_Scene_InfoBLL;
            }
            set { _TB_Scene_InfoBLL = value; }
        }

        private ITB_Scene_Sel_InfoBLL _TB_Scene_Sel_InfoBLL;

        /// <summary>
        /// Separate cache from TB_Scene_InfoBLL, so resolving one scene service leaves the other
        /// untouched.
        /// </summary>
        public ITB_Scene_Sel_InfoBLL TB_Scene_Sel_InfoBLL
        {
            get
            {
                if (_TB_Scene_Sel_InfoBLL == null)
                {
                    // This lookup uses the selection service's own object name, "tb_scene_sel_infoBLL",
                    // as Pass does.
                    _TB_Scene_Sel_InfoBLL = SpringHelper.GetObjectWithSpringContext<ITB_Scene_Sel_InfoBLL>("tb_scene_sel_infoBLL");
                }
                return _TB_Scene_Sel_InfoBLL;
            }
            set { _TB_Scene_Sel_InfoBLL = value; }
        }

        #endregion

        #region 材料

        private ITB_MaterialBLL _TB_MaterialBLL;

        /// <summary>
        /// Resolved under "tb_materialBLL" on first read and kept for later reads.
        /// </summary>
        public ITB_MaterialBLL TB_MaterialBLL
        {
            get
            {
                if (_TB_MaterialBLL == null)
                {
                    _TB_MaterialBLL = SpringHelper.GetObjectWithSpringContext<ITB_MaterialBLL>("tb_materialBLL");
                }
                return _TB_MaterialBLL;
            }
            set { _TB_MaterialBLL = value; }
        }

        #endregion

        #region 材料类型

        private ITB_Material_TypeBLL _TB_Material_TypeBLL;
        /// <summary>
        /// Resolved under "tb_material_typeBLL"; like every property in this class, a setter
        /// assignment takes the place of the lookup.
        /// </summary>
        public ITB_Material_TypeBLL TB_Material_TypeBLL
        {
            get
            {
                if (_TB_Material_TypeBLL == null)
                {
                    _TB_Material_TypeBLL = SpringHelper.GetObjectWithSpringContext<ITB_Material_TypeBLL>("tb_material_typeBLL");
                }
                return _TB_Material_TypeBLL;
            }
            set { _TB_Material_TypeBLL = value; }
        }

        #endregion
    }
}
