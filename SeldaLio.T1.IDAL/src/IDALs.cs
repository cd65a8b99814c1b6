/*
 * Declares the data-access contract for the game's tables: the generic IBaseDAL of T holds every
 * member, and each interface after it closes that contract over one model type and adds nothing. A
 * caller asks for the specific interface, such as ITB_NpcDAL, and gets reads by key or condition
 * string, inserts, updates and deletes for that model. Since the typed interfaces add no members,
 * changing a signature in IBaseDAL changes it for every table at once, and every implementing DAL
 * must follow.
 */
using System.Collections.Generic;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.IDAL
{
    /// <summary>
    /// The six members every DAL class implements for its table.
    /// </summary>
    public interface IBaseDAL<T>
    {
        /// <summary>
        /// Takes two strings, strLockStr and strWhere, and returns the matching records as an IList
        /// of T; the interface fixes no format for either string, so callers must pass what the
        /// implementing DAL expects to build its query from.
        /// </summary>
        IList<T> GetList(string strLockStr, string strWhere);
        /// <summary>
        /// Add returns a T rather than nothing, so a caller that needs the stored state reads it
        /// from the return value; whether that is the same instance as the argument is left to the
        /// implementation.
        /// </summary>
        T Add(T model);
        /// <summary>
        /// Update also hands back a T; as with Add, the caller should use the returned model
        /// instead of assuming the argument was changed in place.
        /// </summary>
        T Update(T model);
        /// <summary>
        /// Keys are long across the whole contract, and the method returns nothing, so the caller
        /// learns neither whether a row existed nor how many went.
        /// </summary>
        void DeleteById(long id);
        /// <summary>
        /// T carries no class constraint, so what comes back for an id with no row is up to each
        /// implementing DAL; callers must check the result before using it.
        /// </summary>
        T GetModel(long id);
        /// <summary>
        /// Takes only a condition string, the same kind of argument GetList takes, and returns
        /// nothing, so one call can affect any number of rows and reports none of them.
        /// </summary>
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Each of these interfaces is empty and differs only in its model type, which gives every
    /// table's DAL its own interface type to be requested by, even though all their members match.
    /// </summary>
    public interface ITB_Append_GameDAL : IBaseDAL<TB_Append_Game> { }
    public interface ITB_Append_Game_InstDAL : IBaseDAL<TB_Append_Game_Inst> { }
    public interface ITB_Append_Game_ReferencesDAL : IBaseDAL<TB_Append_Game_References> { }
    public interface ITB_Append_Pass_RelationDAL : IBaseDAL<TB_Append_Pass_Relation> { }
    public interface ITB_Arms_Prod_RelDAL : IBaseDAL<TB_Arms_Prod_Rel> { }
    public interface ITB_Arms_StrongDAL : IBaseDAL<TB_Arms_Strong> { }
    public interface ITB_Army_CountryDAL : IBaseDAL<TB_Army_Country> { }
    public interface ITB_Armys_TypeDAL : IBaseDAL<TB_Armys_Type> { }
    public interface ITB_Build_ActionDAL : IBaseDAL<TB_Build_Action> { }
    public interface ITB_Build_InflDAL : IBaseDAL<TB_Build_Infl> { }
    public interface ITB_Build_LevelDAL : IBaseDAL<TB_Build_Level> { }
    public interface ITB_Build_PropDAL : IBaseDAL<TB_Build_Prop> { }
    public interface ITB_Build_QueueDAL : IBaseDAL<TB_Build_Queue> { }
    public interface ITB_Build_TribeDAL : IBaseDAL<TB_Build_Tribe> { }
    public interface ITB_Build_TypeDAL : IBaseDAL<TB_Build_Type> { }
    public interface ITB_Build_Upgrade_ConditionDAL : IBaseDAL<TB_Build_Upgrade_Condition> { }
    public interface ITB_City_LevelDAL : IBaseDAL<TB_City_Level> { }
    public interface ITB_City_PropDAL : IBaseDAL<TB_City_Prop> { }
    public interface ITB_City_TypeDAL : IBaseDAL<TB_City_Type> { }
    public interface ITB_CountryDAL : IBaseDAL<TB_Country> { }
    public interface ITB_Gloabal_Task_TargetDAL : IBaseDAL<TB_Gloabal_Task_Target> { }
    public interface ITB_GroupArms_EquipDAL : IBaseDAL<TB_GroupArms_Equip> { }
    public interface ITB_GroupArmy_InstDAL : IBaseDAL<TB_GroupArmy_Inst> { }
    public interface ITB_GroupArmy_Inst_ArmsDAL : IBaseDAL<TB_GroupArmy_Inst_Arms> { }
    public interface ITB_HeroAttributeRecruitDAL : IBaseDAL<TB_HeroAttributeRecruit> { }
    public interface ITB_HeroLevelDAL : IBaseDAL<TB_HeroLevel> { }
    public interface ITB_Hero_Fire_Goods_InstDAL : IBaseDAL<TB_Hero_Fire_Goods_Inst> { }
    public interface ITB_Hero_GeniusDAL : IBaseDAL<TB_Hero_Genius> { }
    public interface ITB_Hero_Genius_LevelDAL : IBaseDAL<TB_Hero_Genius_Level> { }
    public interface ITB_Hero_InstDAL : IBaseDAL<TB_Hero_Inst> { }
    public interface ITB_Hero_Inst_EquipDAL : IBaseDAL<TB_Hero_Inst_Equip> { }
    public interface ITB_Hero_Inst_GeniusDAL : IBaseDAL<TB_Hero_Inst_Genius> { }
    public interface ITB_Hero_Inst_SkillDAL : IBaseDAL<TB_Hero_Inst_Skill> { }
    public interface ITB_Hero_Inst_SkillBox_SkillDAL : IBaseDAL<TB_Hero_Inst_SkillBox_Skill> { }
    public interface ITB_Hero_Quality_GrowthDAL : IBaseDAL<TB_Hero_Quality_Growth> { }
    public interface ITB_Hero_RankDAL : IBaseDAL<TB_Hero_Rank> { }
    public interface ITB_Hero_SkillDAL : IBaseDAL<TB_Hero_Skill> { }
    public interface ITB_MaterialDAL : IBaseDAL<TB_Material> { }
    public interface ITB_Material_TypeDAL : IBaseDAL<TB_Material_Type> { }
    public interface ITB_NpcDAL : IBaseDAL<TB_Npc> { }
    public interface ITB_Npc_Task_OverDAL : IBaseDAL<TB_Npc_Task_Over> { }
    public interface ITB_Obj_InflDAL : IBaseDAL<TB_Obj_Infl> { }
    public interface ITB_Obj_InstDAL : IBaseDAL<TB_Obj_Inst> { }
    public interface ITB_Obj_Inst2DAL : IBaseDAL<TB_Obj_Inst2> { }
    public interface ITB_Obj_Inst_RelationDAL : IBaseDAL<TB_Obj_Inst_Relation> { }
    public interface ITB_Obj_LevelDAL : IBaseDAL<TB_Obj_Level> { }
    public interface ITB_Obj_Prod_RelDAL : IBaseDAL<TB_Obj_Prod_Rel> { }
    public interface ITB_Obj_PropDAL : IBaseDAL<TB_Obj_Prop> { }
    public interface ITB_Obj_SortDAL : IBaseDAL<TB_Obj_Sort> { }
    public interface ITB_Obj_Upgrade_ConditionDAL : IBaseDAL<TB_Obj_Upgrade_Condition> { }
    public interface ITB_PassDAL : IBaseDAL<TB_Pass> { }
    public interface ITB_Pass_Group_TypeDAL : IBaseDAL<TB_Pass_Group_Type> { }
    public interface ITB_Pass_HardDAL : IBaseDAL<TB_Pass_Hard> { }
    public interface ITB_Pass_InstDAL : IBaseDAL<TB_Pass_Inst> { }
    public interface ITB_Pass_MaterialDAL : IBaseDAL<TB_Pass_Material> { }
    public interface ITB_Pass_Material_InstDAL : IBaseDAL<TB_Pass_Material_Inst> { }
    public interface ITB_Pass_PartDAL : IBaseDAL<TB_Pass_Part> { }
    public interface ITB_Pass_Part_InstDAL : IBaseDAL<TB_Pass_Part_Inst> { }
    public interface ITB_Pass_RewardDAL : IBaseDAL<TB_Pass_Reward> { }
    public interface ITB_ResDAL : IBaseDAL<TB_Res> { }
    public interface ITB_Scene_InfoDAL : IBaseDAL<TB_Scene_Info> { }
    public interface ITB_Scene_Sel_InfoDAL : IBaseDAL<TB_Scene_Sel_Info> { }
    public interface ITB_Science_TribeDAL : IBaseDAL<TB_Science_Tribe> { }
    public interface ITB_Science_TypeDAL : IBaseDAL<TB_Science_Type> { }
    public interface ITB_ServerDAL : IBaseDAL<TB_Server> { }
    public interface ITB_User_Able_ArmyDAL : IBaseDAL<TB_User_Able_Army> { }
    public interface ITB_User_Arms_Prop_InstDAL : IBaseDAL<TB_User_Arms_Prop_Inst> { }
    public interface ITB_User_Army_InstDAL : IBaseDAL<TB_User_Army_Inst> { }
    public interface ITB_User_Build_QueueDAL : IBaseDAL<TB_User_Build_Queue> { }
    public interface ITB_User_CityDAL : IBaseDAL<TB_User_City> { }
    public interface ITB_User_City_Buld_InstDAL : IBaseDAL<TB_User_City_Buld_Inst> { }
    public interface ITB_User_Defense_Buld_InstDAL : IBaseDAL<TB_User_Defense_Buld_Inst> { }
    public interface ITB_User_InstDAL : IBaseDAL<TB_User_Inst> { }
    public interface ITB_User_LevelDAL : IBaseDAL<TB_User_Level> { }
    public interface ITB_User_Obj_PropDAL : IBaseDAL<TB_User_Obj_Prop> { }
    public interface ITB_User_Pass_InstDAL : IBaseDAL<TB_User_Pass_Inst> { }
    public interface ITB_User_PropDAL : IBaseDAL<TB_User_Prop> { }
    public interface ITB_User_QueueDAL : IBaseDAL<TB_User_Queue> { }
    public interface ITB_User_Queue2DAL : IBaseDAL<TB_User_Queue2> { }
    public interface ITB_User_Science_InstDAL : IBaseDAL<TB_User_Science_Inst> { }
    public interface ITB_War_Pass_RecordDAL : IBaseDAL<TB_War_Pass_Record> { }
    /// <summary>
    /// Follows the same pattern but closes over T_HeroAttribute, whose name lacks the TB_ prefix
    /// the others share.
    /// </summary>
    public interface IT_HeroAttributeDAL : IBaseDAL<T_HeroAttribute> { }
}
