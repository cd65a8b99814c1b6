/*
 * Declares one business-logic class per table model. Each class only binds BaseBLL to a model type
 * and its DAL interface, so every method is BaseBLL's direct forward to the DAL property. The
 * classes hold no state of their own beyond that property. Each TDal here is an interface, so the
 * property starts null and must be set, for example by a container, before any call. The last nine
 * classes also list their IBLL interface, which BaseBLL's public methods satisfy implicitly, so
 * code can obtain and use those through the interface type.
 */
using SeldaLio.T1.IBLL;
using SeldaLio.T1.IDAL;
using SeldaLio.T1.Model;

namespace SeldaLio.T1.BLL
{
    /// <summary>
    /// From here to T_HeroAttributeBLL the classes name no interface. Their methods match the
    /// like-named IBLL interface member for member, but code must hold them by class type or by
    /// BaseBLL type.
    /// </summary>
    public class TB_Append_GameBLL : BaseBLL<TB_Append_Game, ITB_Append_GameDAL> { }
    public class TB_Append_Game_InstBLL : BaseBLL<TB_Append_Game_Inst, ITB_Append_Game_InstDAL> { }
    public class TB_Append_Game_ReferencesBLL : BaseBLL<TB_Append_Game_References, ITB_Append_Game_ReferencesDAL> { }
    public class TB_Append_Pass_RelationBLL : BaseBLL<TB_Append_Pass_Relation, ITB_Append_Pass_RelationDAL> { }
    public class TB_Arms_Prod_RelBLL : BaseBLL<TB_Arms_Prod_Rel, ITB_Arms_Prod_RelDAL> { }
    public class TB_Arms_StrongBLL : BaseBLL<TB_Arms_Strong, ITB_Arms_StrongDAL> { }
    public class TB_Army_CountryBLL : BaseBLL<TB_Army_Country, ITB_Army_CountryDAL> { }
    public class TB_Build_ActionBLL : BaseBLL<TB_Build_Action, ITB_Build_ActionDAL> { }
    public class TB_Build_InflBLL : BaseBLL<TB_Build_Infl, ITB_Build_InflDAL> { }
    public class TB_Build_PropBLL : BaseBLL<TB_Build_Prop, ITB_Build_PropDAL> { }
    public class TB_Build_TribeBLL : BaseBLL<TB_Build_Tribe, ITB_Build_TribeDAL> { }
    public class TB_Build_TypeBLL : BaseBLL<TB_Build_Type, ITB_Build_TypeDAL> { }
    public class TB_City_PropBLL : BaseBLL<TB_City_Prop, ITB_City_PropDAL> { }
    public class TB_City_TypeBLL : BaseBLL<TB_City_Type, ITB_City_TypeDAL> { }
    /// <summary>
    /// Gloabal is spelled this way in the model, DAL and IBLL names alike, and all three must stay
    /// spelled the same for the generic arguments to resolve.
    /// </summary>
    public class TB_Gloabal_Task_TargetBLL : BaseBLL<TB_Gloabal_Task_Target, ITB_Gloabal_Task_TargetDAL> { }
    public class TB_GroupArmy_InstBLL : BaseBLL<TB_GroupArmy_Inst, ITB_GroupArmy_InstDAL> { }
    public class TB_GroupArmy_Inst_ArmsBLL : BaseBLL<TB_GroupArmy_Inst_Arms, ITB_GroupArmy_Inst_ArmsDAL> { }
    public class TB_HeroAttributeRecruitBLL : BaseBLL<TB_HeroAttributeRecruit, ITB_HeroAttributeRecruitDAL> { }
    public class TB_HeroLevelBLL : BaseBLL<TB_HeroLevel, ITB_HeroLevelDAL> { }
    public class TB_Hero_Fire_Goods_InstBLL : BaseBLL<TB_Hero_Fire_Goods_Inst, ITB_Hero_Fire_Goods_InstDAL> { }
    public class TB_Hero_Genius_LevelBLL : BaseBLL<TB_Hero_Genius_Level, ITB_Hero_Genius_LevelDAL> { }
    public class TB_Hero_InstBLL : BaseBLL<TB_Hero_Inst, ITB_Hero_InstDAL> { }
    public class TB_Hero_Inst_GeniusBLL : BaseBLL<TB_Hero_Inst_Genius, ITB_Hero_Inst_GeniusDAL> { }
    public class TB_Hero_Inst_SkillBox_SkillBLL : BaseBLL<TB_Hero_Inst_SkillBox_Skill, ITB_Hero_Inst_SkillBox_SkillDAL> { }
    public class TB_Hero_SkillBLL : BaseBLL<TB_Hero_Skill, ITB_Hero_SkillDAL> { }
    public class TB_MaterialBLL : BaseBLL<TB_Material, ITB_MaterialDAL> { }
    public class TB_NpcBLL : BaseBLL<TB_Npc, ITB_NpcDAL> { }
    public class TB_Obj_InflBLL : BaseBLL<TB_Obj_Infl, ITB_Obj_InflDAL> { }
    public class TB_Obj_InstBLL : BaseBLL<TB_Obj_Inst, ITB_Obj_InstDAL> { }
    /// <summary>
    /// TB_Obj_Inst2 is a distinct model with its own DAL interface, so this class shares only
    /// BaseBLL with TB_Obj_InstBLL.
    /// </summary>
    public class TB_Obj_Inst2BLL : BaseBLL<TB_Obj_Inst2, ITB_Obj_Inst2DAL> { }
    public class TB_Obj_Inst_RelationBLL : BaseBLL<TB_Obj_Inst_Relation, ITB_Obj_Inst_RelationDAL> { }
    public class TB_Obj_LevelBLL : BaseBLL<TB_Obj_Level, ITB_Obj_LevelDAL> { }
    public class TB_Obj_PropBLL : BaseBLL<TB_Obj_Prop, ITB_Obj_PropDAL> { }
    public class TB_Obj_SortBLL : BaseBLL<TB_Obj_Sort, ITB_Obj_SortDAL> { }
    public class TB_Obj_Upgrade_ConditionBLL : BaseBLL<TB_Obj_Upgrade_Condition, ITB_Obj_Upgrade_ConditionDAL> { }
    public class TB_Pass_Group_TypeBLL : BaseBLL<TB_Pass_Group_Type, ITB_Pass_Group_TypeDAL> { }
    public class TB_Pass_HardBLL : BaseBLL<TB_Pass_Hard, ITB_Pass_HardDAL> { }
    public class TB_Pass_MaterialBLL : BaseBLL<TB_Pass_Material, ITB_Pass_MaterialDAL> { }
    public class TB_Pass_Material_InstBLL : BaseBLL<TB_Pass_Material_Inst, ITB_Pass_Material_InstDAL> { }
    public class TB_Pass_PartBLL : BaseBLL<TB_Pass_Part, ITB_Pass_PartDAL> { }
    public class TB_Pass_Part_InstBLL : BaseBLL<TB_Pass_Part_Inst, ITB_Pass_Part_InstDAL> { }
    public class TB_Pass_RewardBLL : BaseBLL<TB_Pass_Reward, ITB_Pass_RewardDAL> { }
    public class TB_ResBLL : BaseBLL<TB_Res, ITB_ResDAL> { }
    public class TB_Scene_InfoBLL : BaseBLL<TB_Scene_Info, ITB_Scene_InfoDAL> { }
    public class TB_Science_TypeBLL : BaseBLL<TB_Science_Type, ITB_Science_TypeDAL> { }
    public class TB_ServerBLL : BaseBLL<TB_Server, ITB_ServerDAL> { }
    public class TB_User_Able_ArmyBLL : BaseBLL<TB_User_Able_Army, ITB_User_Able_ArmyDAL> { }
    public class TB_User_Arms_Prop_InstBLL : BaseBLL<TB_User_Arms_Prop_Inst, ITB_User_Arms_Prop_InstDAL> { }
    public class TB_User_Army_InstBLL : BaseBLL<TB_User_Army_Inst, ITB_User_Army_InstDAL> { }
    public class TB_User_Build_QueueBLL : BaseBLL<TB_User_Build_Queue, ITB_User_Build_QueueDAL> { }
    public class TB_User_CityBLL : BaseBLL<TB_User_City, ITB_User_CityDAL> { }
    /// <summary>
    /// The spelling Buld here and on the next line must match the model and DAL names exactly, or
    /// the type arguments do not compile.
    /// </summary>
    public class TB_User_City_Buld_InstBLL : BaseBLL<TB_User_City_Buld_Inst, ITB_User_City_Buld_InstDAL> { }
    public class TB_User_Defense_Buld_InstBLL : BaseBLL<TB_User_Defense_Buld_Inst, ITB_User_Defense_Buld_InstDAL> { }
    public class TB_User_InstBLL : BaseBLL<TB_User_Inst, ITB_User_InstDAL> { }
    public class TB_User_Science_InstBLL : BaseBLL<TB_User_Science_Inst, ITB_User_Science_InstDAL> { }
    public class TB_War_Pass_RecordBLL : BaseBLL<TB_War_Pass_Record, ITB_War_Pass_RecordDAL> { }
    /// <summary>
    /// This is the one class whose model and DAL interface use the T_ and IT_ prefixes instead of
    /// TB_ and ITB_.
    /// </summary>
    public class T_HeroAttributeBLL : BaseBLL<T_HeroAttribute, IT_HeroAttributeDAL> { }

    /// <summary>
    /// Listing ITB_PassBLL after the base class needs no code, because BaseBLL&lt;TB_Pass,
    /// ITB_PassDAL&gt; already has public GetList, Add, Update, DeleteById, GetModel and
    /// DeleteByWhere with matching signatures. A member added to any of these nine interfaces must
    /// also be added to its class.
    /// </summary>
    public class TB_PassBLL : BaseBLL<TB_Pass, ITB_PassDAL>, ITB_PassBLL { }
    public class TB_Material_TypeBLL : BaseBLL<TB_Material_Type, ITB_Material_TypeDAL>, ITB_Material_TypeBLL { }
    public class TB_Scene_Sel_InfoBLL : BaseBLL<TB_Scene_Sel_Info, ITB_Scene_Sel_InfoDAL>, ITB_Scene_Sel_InfoBLL { }
    public class TB_Build_LevelBLL : BaseBLL<TB_Build_Level, ITB_Build_LevelDAL>, ITB_Build_LevelBLL { }
    public class TB_Build_Upgrade_ConditionBLL : BaseBLL<TB_Build_Upgrade_Condition, ITB_Build_Upgrade_ConditionDAL>, ITB_Build_Upgrade_ConditionBLL { }
    public class TB_City_LevelBLL : BaseBLL<TB_City_Level, ITB_City_LevelDAL>, ITB_City_LevelBLL { }
    public class TB_CountryBLL : BaseBLL<TB_Country, ITB_CountryDAL>, ITB_CountryBLL { }
    public class TB_User_LevelBLL : BaseBLL<TB_User_Level, ITB_User_LevelDAL>, ITB_User_LevelBLL { }
    public class TB_User_PropBLL : BaseBLL<TB_User_Prop, ITB_User_PropDAL>, ITB_User_PropBLL { }
}
