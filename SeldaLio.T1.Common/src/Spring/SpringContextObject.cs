/*
 * Collects fixed string names into one static class: eighty names ending in BLL, then a second
 * group of handler names whose doc comments mark them as configuration-file entries. Code that
 * looks objects up by name can use these compile-time constants instead of retyping literals. Each
 * value is exactly its identifier's text, so a constant and the matching literal are
 * interchangeable. The class holds no state and has no methods. Nothing here resolves a name to an
 * object; the class only supplies the strings, and any match is made elsewhere by exact string
 * comparison.
 */
using Spring.Context;
using Spring.Context.Support;

namespace SeldaLio.T1.Common.Spring
{
	/// <summary>
	/// Static and made only of const fields, so it cannot be instantiated and every value is fixed
	/// at compile time. C# copies a const value into each assembly that references it, so changing
	/// a value here reaches other assemblies only after they are rebuilt; until then they keep the
	/// old string. Renaming an identifier without changing its value leaves the lookup key
	/// unchanged.
	/// </summary>
	public static class SpringContextObject
	{

		#region BLL接口对象字典

		/// <summary>
		/// All eighty values in this group are distinct, so no two constants stand for the same
		/// key. This first one starts with t_ rather than tb_, and its value keeps that prefix; a
		/// lookup using tb_heroattributeBLL would not match it.
		/// </summary>
		public const string t_heroattributeBLL = "t_heroattributeBLL";
		public const string tb_append_gameBLL = "tb_append_gameBLL";
		public const string tb_append_game_instBLL = "tb_append_game_instBLL";
		public const string tb_append_game_referencesBLL = "tb_append_game_referencesBLL";
		public const string tb_append_pass_relationBLL = "tb_append_pass_relationBLL";
		public const string tb_arms_prod_relBLL = "tb_arms_prod_relBLL";
		public const string tb_arms_strongBLL = "tb_arms_strongBLL";
		public const string tb_army_countryBLL = "tb_army_countryBLL";
		public const string tb_armys_typeBLL = "tb_armys_typeBLL";
		public const string tb_build_actionBLL = "tb_build_actionBLL";
		public const string tb_build_inflBLL = "tb_build_inflBLL";
		public const string tb_build_levelBLL = "tb_build_levelBLL";
		public const string tb_build_propBLL = "tb_build_propBLL";
		public const string tb_build_tribeBLL = "tb_build_tribeBLL";
		public const string tb_build_typeBLL = "tb_build_typeBLL";
		public const string tb_build_upgrade_conditionBLL = "tb_build_upgrade_conditionBLL";
		public const string tb_city_levelBLL = "tb_city_levelBLL";
		public const string tb_city_propBLL = "tb_city_propBLL";
		public const string tb_countryBLL = "tb_countryBLL";
		/// <summary>
		/// The spelling gloabal is part of the value itself. Changing only the identifier or only
		/// the string would break the value-equals-name pattern, and changing the string alone
		/// would stop it from matching any name that must agree with it exactly.
		/// </summary>
		public const string tb_gloabal_task_targetBLL = "tb_gloabal_task_targetBLL";
		public const string tb_grouparms_equipBLL = "tb_grouparms_equipBLL";
		public const string tb_grouparmy_instBLL = "tb_grouparmy_instBLL";
		public const string tb_grouparmy_inst_armsBLL = "tb_grouparmy_inst_armsBLL";
		public const string tb_hero_fire_goods_instBLL = "tb_hero_fire_goods_instBLL";
		public const string tb_hero_geniusBLL = "tb_hero_geniusBLL";
		public const string tb_hero_genius_levelBLL = "tb_hero_genius_levelBLL";
		public const string tb_hero_instBLL = "tb_hero_instBLL";
		public const string tb_hero_inst_equipBLL = "tb_hero_inst_equipBLL";
		public const string tb_hero_inst_geniusBLL = "tb_hero_inst_geniusBLL";
		public const string tb_hero_inst_skillBLL = "tb_hero_inst_skillBLL";
		public const string tb_hero_inst_skillbox_skillBLL = "tb_hero_inst_skillbox_skillBLL";
		public const string tb_hero_quality_growthBLL = "tb_hero_quality_growthBLL";
		public const string tb_hero_rankBLL = "tb_hero_rankBLL";
		public const string tb_hero_skillBLL = "tb_hero_skillBLL";
		/// <summary>
		/// Despite sharing the hero prefix with the names just above, this value contains no
		/// underscore after hero. It is therefore its own key and is unrelated to tb_hero_skillBLL
		/// or the other tb_hero_ entries.
		/// </summary>
		public const string tb_heroattributerecruitBLL = "tb_heroattributerecruitBLL";
		public const string tb_herolevelBLL = "tb_herolevelBLL";
		public const string tb_materialBLL = "tb_materialBLL";
		public const string tb_material_typeBLL = "tb_material_typeBLL";
		public const string tb_npcBLL = "tb_npcBLL";
		public const string tb_npc_task_overBLL = "tb_npc_task_overBLL";
		public const string tb_obj_inflBLL = "tb_obj_inflBLL";
		public const string tb_obj_instBLL = "tb_obj_instBLL";
		public const string tb_obj_inst_relationBLL = "tb_obj_inst_relationBLL";
		/// <summary>
		/// The trailing 2 makes this a separate key from tb_obj_instBLL two lines up. The two are
		/// distinct strings and are not aliases of one another.
		/// </summary>
		public const string tb_obj_inst2BLL = "tb_obj_inst2BLL";
		public const string tb_obj_levelBLL = "tb_obj_levelBLL";
		public const string tb_obj_prod_relBLL = "tb_obj_prod_relBLL";
		public const string tb_obj_propBLL = "tb_obj_propBLL";
		public const string tb_obj_sortBLL = "tb_obj_sortBLL";
		public const string tb_obj_upgrade_conditionBLL = "tb_obj_upgrade_conditionBLL";
		public const string tb_passBLL = "tb_passBLL";
		public const string tb_pass_group_typeBLL = "tb_pass_group_typeBLL";
		public const string tb_pass_hardBLL = "tb_pass_hardBLL";
		public const string tb_pass_instBLL = "tb_pass_instBLL";
		public const string tb_pass_materialBLL = "tb_pass_materialBLL";
		public const string tb_pass_material_instBLL = "tb_pass_material_instBLL";
		public const string tb_pass_partBLL = "tb_pass_partBLL";
		public const string tb_pass_part_instBLL = "tb_pass_part_instBLL";
		public const string tb_pass_rewardBLL = "tb_pass_rewardBLL";
		public const string tb_resBLL = "tb_resBLL";
		public const string tb_scene_infoBLL = "tb_scene_infoBLL";
		public const string tb_scene_sel_infoBLL = "tb_scene_sel_infoBLL";
		public const string tb_science_tribeBLL = "tb_science_tribeBLL";
		public const string tb_science_typeBLL = "tb_science_typeBLL";
		public const string tb_serverBLL = "tb_serverBLL";
		public const string tb_user_able_armyBLL = "tb_user_able_armyBLL";
		public const string tb_user_arms_prop_instBLL = "tb_user_arms_prop_instBLL";
		public const string tb_user_army_instBLL = "tb_user_army_instBLL";
		public const string tb_user_build_queueBLL = "tb_user_build_queueBLL";
		public const string tb_user_cityBLL = "tb_user_cityBLL";
		/// <summary>
		/// The spelling buld, used here and in the defense entry below, is carried identically in
		/// identifier and value. Any rename must keep both sides in step, as with every constant in
		/// this class.
		/// </summary>
		public const string tb_user_city_buld_instBLL = "tb_user_city_buld_instBLL";
		public const string tb_user_defense_buld_instBLL = "tb_user_defense_buld_instBLL";
		public const string tb_user_instBLL = "tb_user_instBLL";
		public const string tb_user_levelBLL = "tb_user_levelBLL";
		public const string tb_user_obj_propBLL = "tb_user_obj_propBLL";
		public const string tb_user_pass_instBLL = "tb_user_pass_instBLL";
		public const string tb_user_propBLL = "tb_user_propBLL";
		public const string tb_user_queueBLL = "tb_user_queueBLL";
		/// <summary>
		/// Like tb_obj_inst2BLL, the 2 yields a key distinct from tb_user_queueBLL on the previous
		/// line. Code that means one of them cannot reach the other through this string.
		/// </summary>
		public const string tb_user_queue2BLL = "tb_user_queue2BLL";
		public const string tb_user_science_instBLL = "tb_user_science_instBLL";
		/// <summary>
		/// Last of the BLL names. A new entry in this group keeps the same shape as the others: a
		/// public const whose value repeats its identifier, so the constant and its literal stay
		/// interchangeable for callers.
		/// </summary>
		public const string tb_war_pass_recordBLL = "tb_war_pass_recordBLL";

		#endregion

		#region 载入类型实现对象

		/// <summary>
		/// [配置文件] TB_Obj_SortHandler
		/// </summary>
		public const string TB_Obj_SortHandler = "TB_Obj_SortHandler";

		/// <summary>
		///  [配置文件] AppendHandler
		/// </summary>
		public const string AppendHandler = "AppendHandler";


		/// <summary>
		/// [配置文件] PassHandler
		/// </summary>
		public const string PassHandler = "PassHandler";

		/// <summary>
		/// [配置文件] TB_User_PropHandler
		/// </summary>
		public const string TB_User_PropHandler = "TB_User_PropHandler";

		/// <summary>
		/// [配置文件] TB_User_LevelHandler
		/// </summary>
		public const string TB_User_LevelHandler = "TB_User_LevelHandler";

		/// <summary>
		/// [配置文件] TB_Res.
		/// </summary>
		public const string TB_ResHandler = "TB_ResHandler";

		/// <summary>
		/// [配置文件] TB_CountryHandler
		/// </summary>
		public const string TB_CountryHandler = "TB_CountryHandler";


		/// <summary>
		/// [配置文件] TB_City_PropHandler
		/// </summary>
		public const string TB_City_PropHandler = "TB_City_PropHandler";

		/// <summary>
		/// [配置文件] TB_City_LevelHandler
		/// </summary>
		public const string TB_City_LevelHandler = "TB_City_LevelHandler";


		/// <summary>
		/// [配置文件] TB_Build_Upgrade_ConditionHandler
		/// </summary>
		public const string TB_Build_Upgrade_ConditionHandler = "TB_Build_Upgrade_ConditionHandler";


		/// <summary>
		/// [配置文件] TB_Build_TypeHandler
		/// </summary>
		public const string TB_Build_TypeHandler = "TB_Build_TypeHandler";

		/// <summary>
		/// [配置文件] TB_Build_TribeHandler
		/// </summary>
		public const string TB_Build_TribeHandler = "TB_Build_TribeHandler";


		/// <summary>
		/// [配置文件] TB_Build_PropHandler
		/// </summary>
		public const string TB_Build_PropHandler = "TB_Build_PropHandler";

		/// <summary>
		/// [配置文件] TB_Build_LevelHandler
		/// </summary>
		public const string TB_Build_LevelHandler = "TB_Build_LevelHandler";

		/// <summary>
		/// [配置文件] TB_Build_InflHandler
		/// </summary>
		public const string TB_Build_InflHandler = "TB_Build_InflHandler";

		/// <summary>
		/// [配置文件] TB_Build_ActionHandler
		/// </summary>
		public const string TB_Build_ActionHandler = "TB_Build_ActionHandler";

		/// <summary>
		/// [配置文件] User
		/// </summary>
		public const string UserHandler = "UserHandler";

		/// <summary>
		/// [配置文件] Build
		/// </summary>
		public const string BuildHandler = "BuildHandler";

		#endregion

	}
}
