/*
 * Declares one business-layer interface per table model, each with the same six operations: list
 * by a lock string and a filter string, add, update, delete by id, fetch by id, and delete by
 * filter. In BLLs.cs, nine of them (ITB_PassBLL, ITB_Material_TypeBLL, ITB_Scene_Sel_InfoBLL,
 * ITB_Build_LevelBLL, ITB_Build_Upgrade_ConditionBLL, ITB_City_LevelBLL, ITB_CountryBLL,
 * ITB_User_LevelBLL, ITB_User_PropBLL) are implemented by BaseBLL subclasses, whose every call
 * goes straight to the DAL property. ITB_MaterialBLL alone adds a seventh member returning a
 * DataTable, the only use of System.Data here.
 */
using System.Collections.Generic;
using System.Data;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.IBLL
{
    /// <summary>
    /// Operations on TB_Append_Game records. TB_Append_GameBLL in BLLs.cs has methods with these
    /// exact signatures, inherited from BaseBLL&lt;TB_Append_Game, ITB_Append_GameDAL&gt;, each
    /// forwarding to its DAL property.
    /// </summary>
    public interface ITB_Append_GameBLL
    {
        /// <summary>
        /// BaseBLL passes both strings on unchanged and in this order; since both are strings,
        /// swapping them still compiles without warning.
        /// </summary>
        IList<TB_Append_Game> GetList(string strLockStr, string strWhere);
        /// <summary>
        /// In BaseBLL this returns the DAL's result rather than the argument, so callers should
        /// keep the returned object.
        /// </summary>
        TB_Append_Game Add(TB_Append_Game model);
        /// <summary>
        /// As with Add, the BaseBLL version hands back whatever the DAL's Update returns.
        /// </summary>
        TB_Append_Game Update(TB_Append_Game model);
        /// <summary>
        /// Ids are long here and in every interface of this file, matching BaseBLL's DeleteById and
        /// GetModel.
        /// </summary>
        void DeleteById(long id);
        TB_Append_Game GetModel(long id);
        /// <summary>
        /// The filter string reaches the DAL unchanged; BaseBLL adds no check of its own, even for
        /// an empty string.
        /// </summary>
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Same six operations for TB_Append_Game_Inst; the matching class is TB_Append_Game_InstBLL
    /// over ITB_Append_Game_InstDAL.
    /// </summary>
    public interface ITB_Append_Game_InstBLL
    {
        IList<TB_Append_Game_Inst> GetList(string strLockStr, string strWhere);
        TB_Append_Game_Inst Add(TB_Append_Game_Inst model);
        TB_Append_Game_Inst Update(TB_Append_Game_Inst model);
        void DeleteById(long id);
        TB_Append_Game_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Append_Game_References gets the standard six members; TB_Append_Game_ReferencesBLL has
    /// equal signatures through BaseBLL.
    /// </summary>
    public interface ITB_Append_Game_ReferencesBLL
    {
        IList<TB_Append_Game_References> GetList(string strLockStr, string strWhere);
        TB_Append_Game_References Add(TB_Append_Game_References model);
        TB_Append_Game_References Update(TB_Append_Game_References model);
        void DeleteById(long id);
        TB_Append_Game_References GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Member set for TB_Append_Pass_Relation; BaseBLL&lt;TB_Append_Pass_Relation,
    /// ITB_Append_Pass_RelationDAL&gt; provides methods of the same shape in
    /// TB_Append_Pass_RelationBLL.
    /// </summary>
    public interface ITB_Append_Pass_RelationBLL
    {
        IList<TB_Append_Pass_Relation> GetList(string strLockStr, string strWhere);
        TB_Append_Pass_Relation Add(TB_Append_Pass_Relation model);
        TB_Append_Pass_Relation Update(TB_Append_Pass_Relation model);
        void DeleteById(long id);
        TB_Append_Pass_Relation GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Arms_Prod_Rel version of the six operations; TB_Arms_Prod_RelBLL forwards calls of these
    /// signatures to an ITB_Arms_Prod_RelDAL.
    /// </summary>
    public interface ITB_Arms_Prod_RelBLL
    {
        IList<TB_Arms_Prod_Rel> GetList(string strLockStr, string strWhere);
        TB_Arms_Prod_Rel Add(TB_Arms_Prod_Rel model);
        TB_Arms_Prod_Rel Update(TB_Arms_Prod_Rel model);
        void DeleteById(long id);
        TB_Arms_Prod_Rel GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Arms_Strong records; the like-named BLL class inherits matching methods over
    /// ITB_Arms_StrongDAL.
    /// </summary>
    public interface ITB_Arms_StrongBLL
    {
        IList<TB_Arms_Strong> GetList(string strLockStr, string strWhere);
        TB_Arms_Strong Add(TB_Arms_Strong model);
        TB_Arms_Strong Update(TB_Arms_Strong model);
        void DeleteById(long id);
        TB_Arms_Strong GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Army_Country records; TB_Army_CountryBLL supplies matching methods from BaseBLL,
    /// forwarding to ITB_Army_CountryDAL.
    /// </summary>
    public interface ITB_Army_CountryBLL
    {
        IList<TB_Army_Country> GetList(string strLockStr, string strWhere);
        TB_Army_Country Add(TB_Army_Country model);
        TB_Army_Country Update(TB_Army_Country model);
        void DeleteById(long id);
        TB_Army_Country GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Six operations on TB_Build_Action; the BaseBLL subclass for this model forwards them to
    /// ITB_Build_ActionDAL.
    /// </summary>
    public interface ITB_Build_ActionBLL
    {
        IList<TB_Build_Action> GetList(string strLockStr, string strWhere);
        TB_Build_Action Add(TB_Build_Action model);
        TB_Build_Action Update(TB_Build_Action model);
        void DeleteById(long id);
        TB_Build_Action GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Build_Infl operations, shaped like every other interface here; TB_Build_InflBLL has the
    /// same signatures.
    /// </summary>
    public interface ITB_Build_InflBLL
    {
        IList<TB_Build_Infl> GetList(string strLockStr, string strWhere);
        TB_Build_Infl Add(TB_Build_Infl model);
        TB_Build_Infl Update(TB_Build_Infl model);
        void DeleteById(long id);
        TB_Build_Infl GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Implemented by TB_Build_LevelBLL, where BaseBLL&lt;TB_Build_Level, ITB_Build_LevelDAL&gt;
    /// supplies all six members implicitly, because its signatures with TModel set to
    /// TB_Build_Level match these exactly.
    /// </summary>
    public interface ITB_Build_LevelBLL
    {
        /// <summary>
        /// Through TB_Build_LevelBLL, both strings reach ITB_Build_LevelDAL.GetList as given.
        /// </summary>
        IList<TB_Build_Level> GetList(string strLockStr, string strWhere);
        TB_Build_Level Add(TB_Build_Level model);
        TB_Build_Level Update(TB_Build_Level model);
        void DeleteById(long id);
        TB_Build_Level GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Build_Prop records; TB_Build_PropBLL carries matching signatures forwarding to
    /// ITB_Build_PropDAL.
    /// </summary>
    public interface ITB_Build_PropBLL
    {
        IList<TB_Build_Prop> GetList(string strLockStr, string strWhere);
        TB_Build_Prop Add(TB_Build_Prop model);
        TB_Build_Prop Update(TB_Build_Prop model);
        void DeleteById(long id);
        TB_Build_Prop GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Operations for TB_Build_Tribe; BaseBLL gives TB_Build_TribeBLL methods of this shape.
    /// </summary>
    public interface ITB_Build_TribeBLL
    {
        IList<TB_Build_Tribe> GetList(string strLockStr, string strWhere);
        TB_Build_Tribe Add(TB_Build_Tribe model);
        TB_Build_Tribe Update(TB_Build_Tribe model);
        void DeleteById(long id);
        TB_Build_Tribe GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Build_Type records; the matching BLL class forwards each call to ITB_Build_TypeDAL.
    /// </summary>
    public interface ITB_Build_TypeBLL
    {
        IList<TB_Build_Type> GetList(string strLockStr, string strWhere);
        TB_Build_Type Add(TB_Build_Type model);
        TB_Build_Type Update(TB_Build_Type model);
        void DeleteById(long id);
        TB_Build_Type GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Implemented by TB_Build_Upgrade_ConditionBLL, so each member resolves to BaseBLL's forward
    /// to an ITB_Build_Upgrade_ConditionDAL.
    /// </summary>
    public interface ITB_Build_Upgrade_ConditionBLL
    {
        IList<TB_Build_Upgrade_Condition> GetList(string strLockStr, string strWhere);
        TB_Build_Upgrade_Condition Add(TB_Build_Upgrade_Condition model);
        TB_Build_Upgrade_Condition Update(TB_Build_Upgrade_Condition model);
        void DeleteById(long id);
        TB_Build_Upgrade_Condition GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Implemented by TB_City_LevelBLL through BaseBLL&lt;TB_City_Level, ITB_City_LevelDAL&gt;,
    /// which needs no extra code because the signatures coincide.
    /// </summary>
    public interface ITB_City_LevelBLL
    {
        IList<TB_City_Level> GetList(string strLockStr, string strWhere);
        TB_City_Level Add(TB_City_Level model);
        TB_City_Level Update(TB_City_Level model);
        void DeleteById(long id);
        /// <summary>
        /// Through TB_City_LevelBLL, this returns exactly what ITB_City_LevelDAL.GetModel returns
        /// for the id.
        /// </summary>
        TB_City_Level GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_City_Prop records; TB_City_PropBLL has the same six signatures from BaseBLL.
    /// </summary>
    public interface ITB_City_PropBLL
    {
        IList<TB_City_Prop> GetList(string strLockStr, string strWhere);
        TB_City_Prop Add(TB_City_Prop model);
        TB_City_Prop Update(TB_City_Prop model);
        void DeleteById(long id);
        TB_City_Prop GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_City_Type operations; BaseBLL&lt;TB_City_Type, ITB_City_TypeDAL&gt; provides methods of
    /// matching shape.
    /// </summary>
    public interface ITB_City_TypeBLL
    {
        IList<TB_City_Type> GetList(string strLockStr, string strWhere);
        TB_City_Type Add(TB_City_Type model);
        TB_City_Type Update(TB_City_Type model);
        void DeleteById(long id);
        TB_City_Type GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Implemented by TB_CountryBLL, where each member is BaseBLL's one-line forward to an
    /// ITB_CountryDAL.
    /// </summary>
    public interface ITB_CountryBLL
    {
        IList<TB_Country> GetList(string strLockStr, string strWhere);
        TB_Country Add(TB_Country model);
        TB_Country Update(TB_Country model);
        void DeleteById(long id);
        TB_Country GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Gloabal is spelled this way in the model and in this interface's name, matching
    /// TB_Gloabal_Task_TargetBLL and its DAL interface.
    /// </summary>
    public interface ITB_Gloabal_Task_TargetBLL
    {
        IList<TB_Gloabal_Task_Target> GetList(string strLockStr, string strWhere);
        TB_Gloabal_Task_Target Add(TB_Gloabal_Task_Target model);
        TB_Gloabal_Task_Target Update(TB_Gloabal_Task_Target model);
        void DeleteById(long id);
        TB_Gloabal_Task_Target GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_GroupArmy_Inst records; TB_GroupArmy_InstBLL inherits matching methods over
    /// ITB_GroupArmy_InstDAL.
    /// </summary>
    public interface ITB_GroupArmy_InstBLL
    {
        IList<TB_GroupArmy_Inst> GetList(string strLockStr, string strWhere);
        TB_GroupArmy_Inst Add(TB_GroupArmy_Inst model);
        TB_GroupArmy_Inst Update(TB_GroupArmy_Inst model);
        void DeleteById(long id);
        TB_GroupArmy_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_GroupArmy_Inst_Arms operations; the matching class forwards to
    /// ITB_GroupArmy_Inst_ArmsDAL.
    /// </summary>
    public interface ITB_GroupArmy_Inst_ArmsBLL
    {
        IList<TB_GroupArmy_Inst_Arms> GetList(string strLockStr, string strWhere);
        TB_GroupArmy_Inst_Arms Add(TB_GroupArmy_Inst_Arms model);
        TB_GroupArmy_Inst_Arms Update(TB_GroupArmy_Inst_Arms model);
        void DeleteById(long id);
        TB_GroupArmy_Inst_Arms GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_HeroAttributeRecruit records, with no underscore before Attribute;
    /// TB_HeroAttributeRecruitBLL has equal signatures.
    /// </summary>
    public interface ITB_HeroAttributeRecruitBLL
    {
        IList<TB_HeroAttributeRecruit> GetList(string strLockStr, string strWhere);
        TB_HeroAttributeRecruit Add(TB_HeroAttributeRecruit model);
        TB_HeroAttributeRecruit Update(TB_HeroAttributeRecruit model);
        void DeleteById(long id);
        TB_HeroAttributeRecruit GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_HeroLevel operations; this differs from TB_Hero_Genius_Level further down, and the two
    /// have separate BLL classes and DAL interfaces.
    /// </summary>
    public interface ITB_HeroLevelBLL
    {
        IList<TB_HeroLevel> GetList(string strLockStr, string strWhere);
        TB_HeroLevel Add(TB_HeroLevel model);
        TB_HeroLevel Update(TB_HeroLevel model);
        void DeleteById(long id);
        TB_HeroLevel GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Hero_Fire_Goods_Inst records; BaseBLL supplies TB_Hero_Fire_Goods_InstBLL with methods of
    /// this shape.
    /// </summary>
    public interface ITB_Hero_Fire_Goods_InstBLL
    {
        IList<TB_Hero_Fire_Goods_Inst> GetList(string strLockStr, string strWhere);
        TB_Hero_Fire_Goods_Inst Add(TB_Hero_Fire_Goods_Inst model);
        TB_Hero_Fire_Goods_Inst Update(TB_Hero_Fire_Goods_Inst model);
        void DeleteById(long id);
        TB_Hero_Fire_Goods_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Hero_Genius_Level operations, forwarded in TB_Hero_Genius_LevelBLL to
    /// ITB_Hero_Genius_LevelDAL.
    /// </summary>
    public interface ITB_Hero_Genius_LevelBLL
    {
        IList<TB_Hero_Genius_Level> GetList(string strLockStr, string strWhere);
        TB_Hero_Genius_Level Add(TB_Hero_Genius_Level model);
        TB_Hero_Genius_Level Update(TB_Hero_Genius_Level model);
        void DeleteById(long id);
        TB_Hero_Genius_Level GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Hero_Inst records; TB_Hero_InstBLL has matching signatures over ITB_Hero_InstDAL.
    /// </summary>
    public interface ITB_Hero_InstBLL
    {
        IList<TB_Hero_Inst> GetList(string strLockStr, string strWhere);
        TB_Hero_Inst Add(TB_Hero_Inst model);
        TB_Hero_Inst Update(TB_Hero_Inst model);
        void DeleteById(long id);
        TB_Hero_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Hero_Inst_Genius operations; the like-named BLL class inherits methods of the same shape.
    /// </summary>
    public interface ITB_Hero_Inst_GeniusBLL
    {
        IList<TB_Hero_Inst_Genius> GetList(string strLockStr, string strWhere);
        TB_Hero_Inst_Genius Add(TB_Hero_Inst_Genius model);
        TB_Hero_Inst_Genius Update(TB_Hero_Inst_Genius model);
        void DeleteById(long id);
        TB_Hero_Inst_Genius GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Hero_Inst_SkillBox_Skill records; TB_Hero_Inst_SkillBox_SkillBLL forwards calls of these
    /// signatures to its DAL.
    /// </summary>
    public interface ITB_Hero_Inst_SkillBox_SkillBLL
    {
        IList<TB_Hero_Inst_SkillBox_Skill> GetList(string strLockStr, string strWhere);
        TB_Hero_Inst_SkillBox_Skill Add(TB_Hero_Inst_SkillBox_Skill model);
        TB_Hero_Inst_SkillBox_Skill Update(TB_Hero_Inst_SkillBox_Skill model);
        void DeleteById(long id);
        TB_Hero_Inst_SkillBox_Skill GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Hero_Skill operations; BaseBLL&lt;TB_Hero_Skill, ITB_Hero_SkillDAL&gt; provides matching
    /// methods.
    /// </summary>
    public interface ITB_Hero_SkillBLL
    {
        IList<TB_Hero_Skill> GetList(string strLockStr, string strWhere);
        TB_Hero_Skill Add(TB_Hero_Skill model);
        TB_Hero_Skill Update(TB_Hero_Skill model);
        void DeleteById(long id);
        TB_Hero_Skill GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Material records. BaseBLL supplies TB_MaterialBLL with the first six signatures, but it
    /// has no member matching GetTypeList.
    /// </summary>
    public interface ITB_MaterialBLL
    {
        IList<TB_Material> GetList(string strLockStr, string strWhere);
        TB_Material Add(TB_Material model);
        TB_Material Update(TB_Material model);
        void DeleteById(long id);
        TB_Material GetModel(long id);
        void DeleteByWhere(string strWhere);
        /// <summary>
        /// This is the only member in the file returning a DataTable instead of a model or list,
        /// and its parameters are a string and an int parent id. An implementation must write it
        /// itself, since BaseBLL has no such method.
        /// </summary>
        DataTable GetTypeList(string strPri, int iParentID);
    }

    /// <summary>
    /// Implemented by TB_Material_TypeBLL entirely through BaseBLL, so it has no counterpart to
    /// ITB_MaterialBLL's GetTypeList.
    /// </summary>
    public interface ITB_Material_TypeBLL
    {
        IList<TB_Material_Type> GetList(string strLockStr, string strWhere);
        TB_Material_Type Add(TB_Material_Type model);
        TB_Material_Type Update(TB_Material_Type model);
        void DeleteById(long id);
        TB_Material_Type GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Npc records; TB_NpcBLL has the same six signatures over ITB_NpcDAL.
    /// </summary>
    public interface ITB_NpcBLL
    {
        IList<TB_Npc> GetList(string strLockStr, string strWhere);
        TB_Npc Add(TB_Npc model);
        TB_Npc Update(TB_Npc model);
        void DeleteById(long id);
        TB_Npc GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Obj_Infl operations; the matching class forwards each call to ITB_Obj_InflDAL.
    /// </summary>
    public interface ITB_Obj_InflBLL
    {
        IList<TB_Obj_Infl> GetList(string strLockStr, string strWhere);
        TB_Obj_Infl Add(TB_Obj_Infl model);
        TB_Obj_Infl Update(TB_Obj_Infl model);
        void DeleteById(long id);
        TB_Obj_Infl GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Obj_Inst records; TB_Obj_InstBLL inherits methods of this shape from BaseBLL.
    /// </summary>
    public interface ITB_Obj_InstBLL
    {
        IList<TB_Obj_Inst> GetList(string strLockStr, string strWhere);
        TB_Obj_Inst Add(TB_Obj_Inst model);
        TB_Obj_Inst Update(TB_Obj_Inst model);
        void DeleteById(long id);
        TB_Obj_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Obj_Inst2 is its own model, separate from TB_Obj_Inst, with TB_Obj_Inst2BLL and
    /// ITB_Obj_Inst2DAL behind it.
    /// </summary>
    public interface ITB_Obj_Inst2BLL
    {
        IList<TB_Obj_Inst2> GetList(string strLockStr, string strWhere);
        TB_Obj_Inst2 Add(TB_Obj_Inst2 model);
        TB_Obj_Inst2 Update(TB_Obj_Inst2 model);
        void DeleteById(long id);
        TB_Obj_Inst2 GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Obj_Inst_Relation operations; TB_Obj_Inst_RelationBLL has equal signatures.
    /// </summary>
    public interface ITB_Obj_Inst_RelationBLL
    {
        IList<TB_Obj_Inst_Relation> GetList(string strLockStr, string strWhere);
        TB_Obj_Inst_Relation Add(TB_Obj_Inst_Relation model);
        TB_Obj_Inst_Relation Update(TB_Obj_Inst_Relation model);
        void DeleteById(long id);
        TB_Obj_Inst_Relation GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Obj_Level records; BaseBLL&lt;TB_Obj_Level, ITB_Obj_LevelDAL&gt; supplies matching
    /// methods.
    /// </summary>
    public interface ITB_Obj_LevelBLL
    {
        IList<TB_Obj_Level> GetList(string strLockStr, string strWhere);
        TB_Obj_Level Add(TB_Obj_Level model);
        TB_Obj_Level Update(TB_Obj_Level model);
        void DeleteById(long id);
        TB_Obj_Level GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Obj_Prop operations, forwarded in TB_Obj_PropBLL to ITB_Obj_PropDAL.
    /// </summary>
    public interface ITB_Obj_PropBLL
    {
        IList<TB_Obj_Prop> GetList(string strLockStr, string strWhere);
        TB_Obj_Prop Add(TB_Obj_Prop model);
        TB_Obj_Prop Update(TB_Obj_Prop model);
        void DeleteById(long id);
        TB_Obj_Prop GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Obj_Sort records; the like-named BLL class inherits the six methods.
    /// </summary>
    public interface ITB_Obj_SortBLL
    {
        IList<TB_Obj_Sort> GetList(string strLockStr, string strWhere);
        TB_Obj_Sort Add(TB_Obj_Sort model);
        TB_Obj_Sort Update(TB_Obj_Sort model);
        void DeleteById(long id);
        TB_Obj_Sort GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Obj_Upgrade_Condition operations; TB_Obj_Upgrade_ConditionBLL has matching signatures
    /// over its DAL.
    /// </summary>
    public interface ITB_Obj_Upgrade_ConditionBLL
    {
        IList<TB_Obj_Upgrade_Condition> GetList(string strLockStr, string strWhere);
        TB_Obj_Upgrade_Condition Add(TB_Obj_Upgrade_Condition model);
        TB_Obj_Upgrade_Condition Update(TB_Obj_Upgrade_Condition model);
        void DeleteById(long id);
        TB_Obj_Upgrade_Condition GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Implemented by TB_PassBLL, the first class in BLLs.cs that lists its interface, with every
    /// member forwarding to ITB_PassDAL.
    /// </summary>
    public interface ITB_PassBLL
    {
        /// <summary>
        /// Through TB_PassBLL, the list is whatever ITB_PassDAL.GetList returns for these two
        /// strings.
        /// </summary>
        IList<TB_Pass> GetList(string strLockStr, string strWhere);
        TB_Pass Add(TB_Pass model);
        TB_Pass Update(TB_Pass model);
        void DeleteById(long id);
        TB_Pass GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Pass_Group_Type records; TB_Pass_Group_TypeBLL has the same six signatures.
    /// </summary>
    public interface ITB_Pass_Group_TypeBLL
    {
        IList<TB_Pass_Group_Type> GetList(string strLockStr, string strWhere);
        TB_Pass_Group_Type Add(TB_Pass_Group_Type model);
        TB_Pass_Group_Type Update(TB_Pass_Group_Type model);
        void DeleteById(long id);
        TB_Pass_Group_Type GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Pass_Hard operations; BaseBLL gives the matching class methods forwarding to
    /// ITB_Pass_HardDAL.
    /// </summary>
    public interface ITB_Pass_HardBLL
    {
        IList<TB_Pass_Hard> GetList(string strLockStr, string strWhere);
        TB_Pass_Hard Add(TB_Pass_Hard model);
        TB_Pass_Hard Update(TB_Pass_Hard model);
        void DeleteById(long id);
        TB_Pass_Hard GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Pass_Material records; TB_Pass_MaterialBLL inherits methods of this shape.
    /// </summary>
    public interface ITB_Pass_MaterialBLL
    {
        IList<TB_Pass_Material> GetList(string strLockStr, string strWhere);
        TB_Pass_Material Add(TB_Pass_Material model);
        TB_Pass_Material Update(TB_Pass_Material model);
        void DeleteById(long id);
        TB_Pass_Material GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Pass_Material_Inst operations; the matching class forwards to ITB_Pass_Material_InstDAL.
    /// </summary>
    public interface ITB_Pass_Material_InstBLL
    {
        IList<TB_Pass_Material_Inst> GetList(string strLockStr, string strWhere);
        TB_Pass_Material_Inst Add(TB_Pass_Material_Inst model);
        TB_Pass_Material_Inst Update(TB_Pass_Material_Inst model);
        void DeleteById(long id);
        TB_Pass_Material_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Pass_Part records; TB_Pass_PartBLL has equal signatures from BaseBLL.
    /// </summary>
    public interface ITB_Pass_PartBLL
    {
        IList<TB_Pass_Part> GetList(string strLockStr, string strWhere);
        TB_Pass_Part Add(TB_Pass_Part model);
        TB_Pass_Part Update(TB_Pass_Part model);
        void DeleteById(long id);
        TB_Pass_Part GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Pass_Part_Inst operations; BaseBLL&lt;TB_Pass_Part_Inst, ITB_Pass_Part_InstDAL&gt;
    /// supplies matching methods.
    /// </summary>
    public interface ITB_Pass_Part_InstBLL
    {
        IList<TB_Pass_Part_Inst> GetList(string strLockStr, string strWhere);
        TB_Pass_Part_Inst Add(TB_Pass_Part_Inst model);
        TB_Pass_Part_Inst Update(TB_Pass_Part_Inst model);
        void DeleteById(long id);
        TB_Pass_Part_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Pass_Reward records; TB_Pass_RewardBLL forwards calls of these signatures to its DAL.
    /// </summary>
    public interface ITB_Pass_RewardBLL
    {
        IList<TB_Pass_Reward> GetList(string strLockStr, string strWhere);
        TB_Pass_Reward Add(TB_Pass_Reward model);
        TB_Pass_Reward Update(TB_Pass_Reward model);
        void DeleteById(long id);
        TB_Pass_Reward GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Res operations; TB_ResBLL has the same six signatures over ITB_ResDAL.
    /// </summary>
    public interface ITB_ResBLL
    {
        IList<TB_Res> GetList(string strLockStr, string strWhere);
        TB_Res Add(TB_Res model);
        TB_Res Update(TB_Res model);
        void DeleteById(long id);
        TB_Res GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Scene_Info records; this is separate from TB_Scene_Sel_Info below, and only the latter's
    /// BLL class lists its interface.
    /// </summary>
    public interface ITB_Scene_InfoBLL
    {
        IList<TB_Scene_Info> GetList(string strLockStr, string strWhere);
        TB_Scene_Info Add(TB_Scene_Info model);
        TB_Scene_Info Update(TB_Scene_Info model);
        void DeleteById(long id);
        TB_Scene_Info GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Implemented by TB_Scene_Sel_InfoBLL, where BaseBLL forwards each member to
    /// ITB_Scene_Sel_InfoDAL.
    /// </summary>
    public interface ITB_Scene_Sel_InfoBLL
    {
        IList<TB_Scene_Sel_Info> GetList(string strLockStr, string strWhere);
        TB_Scene_Sel_Info Add(TB_Scene_Sel_Info model);
        TB_Scene_Sel_Info Update(TB_Scene_Sel_Info model);
        void DeleteById(long id);
        TB_Scene_Sel_Info GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Science_Type operations; TB_Science_TypeBLL inherits methods of this shape.
    /// </summary>
    public interface ITB_Science_TypeBLL
    {
        IList<TB_Science_Type> GetList(string strLockStr, string strWhere);
        TB_Science_Type Add(TB_Science_Type model);
        TB_Science_Type Update(TB_Science_Type model);
        void DeleteById(long id);
        TB_Science_Type GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_Server records; TB_ServerBLL has matching signatures over ITB_ServerDAL.
    /// </summary>
    public interface ITB_ServerBLL
    {
        IList<TB_Server> GetList(string strLockStr, string strWhere);
        TB_Server Add(TB_Server model);
        TB_Server Update(TB_Server model);
        void DeleteById(long id);
        TB_Server GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_User_Able_Army operations; the like-named BLL class forwards to its DAL interface.
    /// </summary>
    public interface ITB_User_Able_ArmyBLL
    {
        IList<TB_User_Able_Army> GetList(string strLockStr, string strWhere);
        TB_User_Able_Army Add(TB_User_Able_Army model);
        TB_User_Able_Army Update(TB_User_Able_Army model);
        void DeleteById(long id);
        TB_User_Able_Army GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_User_Arms_Prop_Inst records; BaseBLL gives TB_User_Arms_Prop_InstBLL methods of this
    /// shape.
    /// </summary>
    public interface ITB_User_Arms_Prop_InstBLL
    {
        IList<TB_User_Arms_Prop_Inst> GetList(string strLockStr, string strWhere);
        TB_User_Arms_Prop_Inst Add(TB_User_Arms_Prop_Inst model);
        TB_User_Arms_Prop_Inst Update(TB_User_Arms_Prop_Inst model);
        void DeleteById(long id);
        TB_User_Arms_Prop_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_User_Army_Inst operations; TB_User_Army_InstBLL has equal signatures.
    /// </summary>
    public interface ITB_User_Army_InstBLL
    {
        IList<TB_User_Army_Inst> GetList(string strLockStr, string strWhere);
        TB_User_Army_Inst Add(TB_User_Army_Inst model);
        TB_User_Army_Inst Update(TB_User_Army_Inst model);
        void DeleteById(long id);
        TB_User_Army_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_User_Build_Queue records; the matching class forwards each call to
    /// ITB_User_Build_QueueDAL.
    /// </summary>
    public interface ITB_User_Build_QueueBLL
    {
        IList<TB_User_Build_Queue> GetList(string strLockStr, string strWhere);
        TB_User_Build_Queue Add(TB_User_Build_Queue model);
        TB_User_Build_Queue Update(TB_User_Build_Queue model);
        void DeleteById(long id);
        TB_User_Build_Queue GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_User_City operations; TB_User_CityBLL inherits the six methods from BaseBLL.
    /// </summary>
    public interface ITB_User_CityBLL
    {
        IList<TB_User_City> GetList(string strLockStr, string strWhere);
        TB_User_City Add(TB_User_City model);
        TB_User_City Update(TB_User_City model);
        void DeleteById(long id);
        TB_User_City GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_User_City_Buld_Inst records, with Buld spelled as in the model; TB_User_City_Buld_InstBLL
    /// has matching signatures.
    /// </summary>
    public interface ITB_User_City_Buld_InstBLL
    {
        IList<TB_User_City_Buld_Inst> GetList(string strLockStr, string strWhere);
        TB_User_City_Buld_Inst Add(TB_User_City_Buld_Inst model);
        TB_User_City_Buld_Inst Update(TB_User_City_Buld_Inst model);
        void DeleteById(long id);
        TB_User_City_Buld_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_User_Defense_Buld_Inst operations, also spelled Buld; BaseBLL supplies its BLL class with
    /// methods of this shape.
    /// </summary>
    public interface ITB_User_Defense_Buld_InstBLL
    {
        IList<TB_User_Defense_Buld_Inst> GetList(string strLockStr, string strWhere);
        TB_User_Defense_Buld_Inst Add(TB_User_Defense_Buld_Inst model);
        TB_User_Defense_Buld_Inst Update(TB_User_Defense_Buld_Inst model);
        void DeleteById(long id);
        TB_User_Defense_Buld_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_User_Inst records; TB_User_InstBLL forwards calls of these signatures to
    /// ITB_User_InstDAL.
    /// </summary>
    public interface ITB_User_InstBLL
    {
        IList<TB_User_Inst> GetList(string strLockStr, string strWhere);
        TB_User_Inst Add(TB_User_Inst model);
        TB_User_Inst Update(TB_User_Inst model);
        void DeleteById(long id);
        TB_User_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Implemented by TB_User_LevelBLL through BaseBLL&lt;TB_User_Level, ITB_User_LevelDAL&gt;,
    /// with no extra members.
    /// </summary>
    public interface ITB_User_LevelBLL
    {
        IList<TB_User_Level> GetList(string strLockStr, string strWhere);
        TB_User_Level Add(TB_User_Level model);
        TB_User_Level Update(TB_User_Level model);
        void DeleteById(long id);
        TB_User_Level GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// Implemented by TB_User_PropBLL, the last class in BLLs.cs that lists its interface; each
    /// member is BaseBLL's forward to ITB_User_PropDAL.
    /// </summary>
    public interface ITB_User_PropBLL
    {
        IList<TB_User_Prop> GetList(string strLockStr, string strWhere);
        TB_User_Prop Add(TB_User_Prop model);
        TB_User_Prop Update(TB_User_Prop model);
        void DeleteById(long id);
        TB_User_Prop GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_User_Science_Inst operations; TB_User_Science_InstBLL has the same six signatures.
    /// </summary>
    public interface ITB_User_Science_InstBLL
    {
        IList<TB_User_Science_Inst> GetList(string strLockStr, string strWhere);
        TB_User_Science_Inst Add(TB_User_Science_Inst model);
        TB_User_Science_Inst Update(TB_User_Science_Inst model);
        void DeleteById(long id);
        TB_User_Science_Inst GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// TB_War_Pass_Record records; BaseBLL&lt;TB_War_Pass_Record, ITB_War_Pass_RecordDAL&gt;
    /// supplies matching methods.
    /// </summary>
    public interface ITB_War_Pass_RecordBLL
    {
        IList<TB_War_Pass_Record> GetList(string strLockStr, string strWhere);
        TB_War_Pass_Record Add(TB_War_Pass_Record model);
        TB_War_Pass_Record Update(TB_War_Pass_Record model);
        void DeleteById(long id);
        TB_War_Pass_Record GetModel(long id);
        void DeleteByWhere(string strWhere);
    }

    /// <summary>
    /// This is the only interface here using the IT_ prefix, matching the T_HeroAttribute model and
    /// IT_HeroAttributeDAL; T_HeroAttributeBLL has these signatures through BaseBLL.
    /// </summary>
    public interface IT_HeroAttributeBLL
    {
        IList<T_HeroAttribute> GetList(string strLockStr, string strWhere);
        T_HeroAttribute Add(T_HeroAttribute model);
        T_HeroAttribute Update(T_HeroAttribute model);
        void DeleteById(long id);
        T_HeroAttribute GetModel(long id);
        void DeleteByWhere(string strWhere);
    }
}
