/*
 * Exposes the inherited data-access methods of twenty-five entity classes through their matching
 * interfaces, so code written against those interfaces can use them. Each class derives from the
 * same-named class in the parent BLL namespace and implements its interface explicitly. Every
 * interface member passes its arguments unchanged to the inherited method with the same name and
 * signature, and returns that result as it is. No state is kept here, and nothing is checked,
 * cached or converted, so behaviour on null, empty or unknown input, on missing rows and on
 * failure is the base classes' behaviour. Each class sits in its own block of one namespace, and
 * the compiler merges these blocks.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// The base type is written as BLL.TB_ResBLL because this class reuses that simple name. Inside
    /// this namespace, an unqualified TB_ResBLL would name this class itself and make it its own
    /// base.
    /// </summary>
    public class TB_ResBLL : BLL.TB_ResBLL, SeldaLio.T1.IBLL.ITB_ResBLL
    {
        /// <summary>
        /// The empty body still runs the base class's parameterless constructor first, so any setup
        /// the base needs is done before a forwarded call. The base must keep an accessible
        /// parameterless constructor or this class stops compiling.
        /// </summary>
        public TB_ResBLL()
        {
        }

        /// <summary>
        /// Inside an explicit implementation, this.GetList cannot bind back to the interface
        /// member, because explicit members are not found through the class type. It binds to the
        /// inherited GetList instead, so the call does not recurse.
        /// </summary>
        IList<TB_Res> SeldaLio.T1.IBLL.ITB_ResBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Res SeldaLio.T1.IBLL.ITB_ResBLL.Add(TB_Res model)
        {
            return this.Add(model);
        }
        TB_Res SeldaLio.T1.IBLL.ITB_ResBLL.Update(TB_Res model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_ResBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        /// <summary>
        /// A call such as ((ITB_ResBLL)bll).GetModel(5) lands here and becomes the inherited
        /// GetModel(5). Whatever that returns for an id with no row is passed back untouched.
        /// </summary>
        TB_Res SeldaLio.T1.IBLL.ITB_ResBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_ResBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Maps the ITB_User_Able_ArmyBLL members one for one onto the same-named base class, so code
    /// holding only the interface reaches the base's data access.
    /// </summary>
    public class TB_User_Able_ArmyBLL : BLL.TB_User_Able_ArmyBLL, SeldaLio.T1.IBLL.ITB_User_Able_ArmyBLL
    {
        public TB_User_Able_ArmyBLL()
        {
        }

        /// <summary>
        /// The table name and the filter text go through exactly as received, with no quoting,
        /// trimming or null check here.
        /// </summary>
        IList<TB_User_Able_Army> SeldaLio.T1.IBLL.ITB_User_Able_ArmyBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_User_Able_Army SeldaLio.T1.IBLL.ITB_User_Able_ArmyBLL.Add(TB_User_Able_Army model)
        {
            return this.Add(model);
        }
        TB_User_Able_Army SeldaLio.T1.IBLL.ITB_User_Able_ArmyBLL.Update(TB_User_Able_Army model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_User_Able_ArmyBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_User_Able_Army SeldaLio.T1.IBLL.ITB_User_Able_ArmyBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        /// <summary>
        /// Returns nothing, so an interface caller gets no count of removed rows from this layer.
        /// </summary>
        void SeldaLio.T1.IBLL.ITB_User_Able_ArmyBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Explicit implementation keeps these six forwarders off the class's own member list. They are
    /// reached only through a reference typed as ITB_Hero_Genius_LevelBLL.
    /// </summary>
    public class TB_Hero_Genius_LevelBLL : BLL.TB_Hero_Genius_LevelBLL, SeldaLio.T1.IBLL.ITB_Hero_Genius_LevelBLL
    {
        public TB_Hero_Genius_LevelBLL()
        {
        }

        IList<TB_Hero_Genius_Level> SeldaLio.T1.IBLL.ITB_Hero_Genius_LevelBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        /// <summary>
        /// The returned model is whatever the inherited Add returns. Nothing here decides whether
        /// it is the same instance that was passed in.
        /// </summary>
        TB_Hero_Genius_Level SeldaLio.T1.IBLL.ITB_Hero_Genius_LevelBLL.Add(TB_Hero_Genius_Level model)
        {
            return this.Add(model);
        }
        TB_Hero_Genius_Level SeldaLio.T1.IBLL.ITB_Hero_Genius_LevelBLL.Update(TB_Hero_Genius_Level model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Hero_Genius_LevelBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Hero_Genius_Level SeldaLio.T1.IBLL.ITB_Hero_Genius_LevelBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Hero_Genius_LevelBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Each call below binds by name and argument types to an inherited member. If the base class
    /// renames or changes the signature of one of these six methods, the matching forwarder must
    /// change with it.
    /// </summary>
    public class TB_Append_Game_InstBLL : BLL.TB_Append_Game_InstBLL, SeldaLio.T1.IBLL.ITB_Append_Game_InstBLL
    {
        public TB_Append_Game_InstBLL()
        {
        }

        IList<TB_Append_Game_Inst> SeldaLio.T1.IBLL.ITB_Append_Game_InstBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Append_Game_Inst SeldaLio.T1.IBLL.ITB_Append_Game_InstBLL.Add(TB_Append_Game_Inst model)
        {
            return this.Add(model);
        }
        /// <summary>
        /// Passes the model on and hands back the inherited result. Any handling of a missing row
        /// happens, if at all, in the base.
        /// </summary>
        TB_Append_Game_Inst SeldaLio.T1.IBLL.ITB_Append_Game_InstBLL.Update(TB_Append_Game_Inst model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Append_Game_InstBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Append_Game_Inst SeldaLio.T1.IBLL.ITB_Append_Game_InstBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Append_Game_InstBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Holds no fields of its own, so everything an instance carries comes from BLL.TB_User_InstBLL
    /// and its constructor.
    /// </summary>
    public class TB_User_InstBLL : BLL.TB_User_InstBLL, SeldaLio.T1.IBLL.ITB_User_InstBLL
    {
        public TB_User_InstBLL()
        {
        }

        IList<TB_User_Inst> SeldaLio.T1.IBLL.ITB_User_InstBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_User_Inst SeldaLio.T1.IBLL.ITB_User_InstBLL.Add(TB_User_Inst model)
        {
            return this.Add(model);
        }
        TB_User_Inst SeldaLio.T1.IBLL.ITB_User_InstBLL.Update(TB_User_Inst model)
        {
            return this.Update(model);
        }
        /// <summary>
        /// The id is a long and is forwarded without a range check, so zero or negative ids reach
        /// the base as they are.
        /// </summary>
        void SeldaLio.T1.IBLL.ITB_User_InstBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_User_Inst SeldaLio.T1.IBLL.ITB_User_InstBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_User_InstBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Adding a method with one of these six signatures to this class would hide the inherited one.
    /// this.X would then bind to the new method, changing what interface callers reach.
    /// </summary>
    public class TB_Pass_PartBLL : BLL.TB_Pass_PartBLL, SeldaLio.T1.IBLL.ITB_Pass_PartBLL
    {
        public TB_Pass_PartBLL()
        {
        }

        IList<TB_Pass_Part> SeldaLio.T1.IBLL.ITB_Pass_PartBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Pass_Part SeldaLio.T1.IBLL.ITB_Pass_PartBLL.Add(TB_Pass_Part model)
        {
            return this.Add(model);
        }
        TB_Pass_Part SeldaLio.T1.IBLL.ITB_Pass_PartBLL.Update(TB_Pass_Part model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Pass_PartBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        /// <summary>
        /// Any exception thrown by the inherited GetModel propagates to the caller, because nothing
        /// here catches it.
        /// </summary>
        TB_Pass_Part SeldaLio.T1.IBLL.ITB_Pass_PartBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Pass_PartBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Maps ITB_Pass_HardBLL onto the inherited class and adds no rules of its own.
    /// </summary>
    public class TB_Pass_HardBLL : BLL.TB_Pass_HardBLL, SeldaLio.T1.IBLL.ITB_Pass_HardBLL
    {
        public TB_Pass_HardBLL()
        {
        }

        IList<TB_Pass_Hard> SeldaLio.T1.IBLL.ITB_Pass_HardBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Pass_Hard SeldaLio.T1.IBLL.ITB_Pass_HardBLL.Add(TB_Pass_Hard model)
        {
            return this.Add(model);
        }
        TB_Pass_Hard SeldaLio.T1.IBLL.ITB_Pass_HardBLL.Update(TB_Pass_Hard model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Pass_HardBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Pass_Hard SeldaLio.T1.IBLL.ITB_Pass_HardBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        /// <summary>
        /// The filter string is handed on verbatim, so what it matches, and how a null is treated,
        /// is decided by the inherited DeleteByWhere.
        /// </summary>
        void SeldaLio.T1.IBLL.ITB_Pass_HardBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Both the interface route and the inherited route end in the same base code, so TB_Npc
    /// operations behave the same whichever way they are reached.
    /// </summary>
    public class TB_NpcBLL : BLL.TB_NpcBLL, SeldaLio.T1.IBLL.ITB_NpcBLL
    {
        public TB_NpcBLL()
        {
        }

        /// <summary>
        /// Whatever the caller gives as _tableName is not compared with anything here before it is
        /// forwarded.
        /// </summary>
        IList<TB_Npc> SeldaLio.T1.IBLL.ITB_NpcBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Npc SeldaLio.T1.IBLL.ITB_NpcBLL.Add(TB_Npc model)
        {
            return this.Add(model);
        }
        TB_Npc SeldaLio.T1.IBLL.ITB_NpcBLL.Update(TB_Npc model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_NpcBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Npc SeldaLio.T1.IBLL.ITB_NpcBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_NpcBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Same one-for-one forwarding for TB_Hero_Skill; the model type comes from SeldaLio.T1.Model
    /// through the using directive at the top.
    /// </summary>
    public class TB_Hero_SkillBLL : BLL.TB_Hero_SkillBLL, SeldaLio.T1.IBLL.ITB_Hero_SkillBLL
    {
        public TB_Hero_SkillBLL()
        {
        }

        IList<TB_Hero_Skill> SeldaLio.T1.IBLL.ITB_Hero_SkillBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Hero_Skill SeldaLio.T1.IBLL.ITB_Hero_SkillBLL.Add(TB_Hero_Skill model)
        {
            return this.Add(model);
        }
        /// <summary>
        /// A null model is not caught here and reaches the inherited Update as it is.
        /// </summary>
        TB_Hero_Skill SeldaLio.T1.IBLL.ITB_Hero_SkillBLL.Update(TB_Hero_Skill model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Hero_SkillBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Hero_Skill SeldaLio.T1.IBLL.ITB_Hero_SkillBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Hero_SkillBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Lets code typed against ITB_Hero_Inst_GeniusBLL use the inherited data access, adding one
    /// call frame per member and nothing else.
    /// </summary>
    public class TB_Hero_Inst_GeniusBLL : BLL.TB_Hero_Inst_GeniusBLL, SeldaLio.T1.IBLL.ITB_Hero_Inst_GeniusBLL
    {
        public TB_Hero_Inst_GeniusBLL()
        {
        }

        IList<TB_Hero_Inst_Genius> SeldaLio.T1.IBLL.ITB_Hero_Inst_GeniusBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Hero_Inst_Genius SeldaLio.T1.IBLL.ITB_Hero_Inst_GeniusBLL.Add(TB_Hero_Inst_Genius model)
        {
            return this.Add(model);
        }
        TB_Hero_Inst_Genius SeldaLio.T1.IBLL.ITB_Hero_Inst_GeniusBLL.Update(TB_Hero_Inst_Genius model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Hero_Inst_GeniusBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        /// <summary>
        /// The inherited GetModel must keep returning TB_Hero_Inst_Genius, or a type convertible to
        /// it, for this return to compile.
        /// </summary>
        TB_Hero_Inst_Genius SeldaLio.T1.IBLL.ITB_Hero_Inst_GeniusBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Hero_Inst_GeniusBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Forwards the six ITB_City_TypeBLL members to the inherited methods with the same names.
    /// </summary>
    public class TB_City_TypeBLL : BLL.TB_City_TypeBLL, SeldaLio.T1.IBLL.ITB_City_TypeBLL
    {
        public TB_City_TypeBLL()
        {
        }

        IList<TB_City_Type> SeldaLio.T1.IBLL.ITB_City_TypeBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_City_Type SeldaLio.T1.IBLL.ITB_City_TypeBLL.Add(TB_City_Type model)
        {
            return this.Add(model);
        }
        TB_City_Type SeldaLio.T1.IBLL.ITB_City_TypeBLL.Update(TB_City_Type model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_City_TypeBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_City_Type SeldaLio.T1.IBLL.ITB_City_TypeBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        /// <summary>
        /// There is no confirmation step at this layer: a filter passed through the interface
        /// reaches the base exactly as written.
        /// </summary>
        void SeldaLio.T1.IBLL.ITB_City_TypeBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Because the interface is implemented explicitly, these members are private to the class as
    /// far as reflection's public method list is concerned.
    /// </summary>
    public class TB_Append_Pass_RelationBLL : BLL.TB_Append_Pass_RelationBLL, SeldaLio.T1.IBLL.ITB_Append_Pass_RelationBLL
    {
        public TB_Append_Pass_RelationBLL()
        {
        }

        IList<TB_Append_Pass_Relation> SeldaLio.T1.IBLL.ITB_Append_Pass_RelationBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Append_Pass_Relation SeldaLio.T1.IBLL.ITB_Append_Pass_RelationBLL.Add(TB_Append_Pass_Relation model)
        {
            return this.Add(model);
        }
        TB_Append_Pass_Relation SeldaLio.T1.IBLL.ITB_Append_Pass_RelationBLL.Update(TB_Append_Pass_Relation model)
        {
            return this.Update(model);
        }
        /// <summary>
        /// With a void return, the interface caller learns of a failure only through an exception
        /// from the base.
        /// </summary>
        void SeldaLio.T1.IBLL.ITB_Append_Pass_RelationBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Append_Pass_Relation SeldaLio.T1.IBLL.ITB_Append_Pass_RelationBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Append_Pass_RelationBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Gives ITB_ServerBLL callers the inherited TB_Server operations without new logic.
    /// </summary>
    public class TB_ServerBLL : BLL.TB_ServerBLL, SeldaLio.T1.IBLL.ITB_ServerBLL
    {
        public TB_ServerBLL()
        {
        }

        /// <summary>
        /// The IList comes back exactly as built by the base, so its concrete list type is whatever
        /// the base chose.
        /// </summary>
        IList<TB_Server> SeldaLio.T1.IBLL.ITB_ServerBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Server SeldaLio.T1.IBLL.ITB_ServerBLL.Add(TB_Server model)
        {
            return this.Add(model);
        }
        TB_Server SeldaLio.T1.IBLL.ITB_ServerBLL.Update(TB_Server model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_ServerBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Server SeldaLio.T1.IBLL.ITB_ServerBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_ServerBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Explicit adapter from ITB_Pass_Group_TypeBLL to the inherited class, kept in its own block
    /// of the shared namespace.
    /// </summary>
    public class TB_Pass_Group_TypeBLL : BLL.TB_Pass_Group_TypeBLL, SeldaLio.T1.IBLL.ITB_Pass_Group_TypeBLL
    {
        public TB_Pass_Group_TypeBLL()
        {
        }

        IList<TB_Pass_Group_Type> SeldaLio.T1.IBLL.ITB_Pass_Group_TypeBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        /// <summary>
        /// Hands the model to the inherited Add and returns its result as the interface's return
        /// value.
        /// </summary>
        TB_Pass_Group_Type SeldaLio.T1.IBLL.ITB_Pass_Group_TypeBLL.Add(TB_Pass_Group_Type model)
        {
            return this.Add(model);
        }
        TB_Pass_Group_Type SeldaLio.T1.IBLL.ITB_Pass_Group_TypeBLL.Update(TB_Pass_Group_Type model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Pass_Group_TypeBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Pass_Group_Type SeldaLio.T1.IBLL.ITB_Pass_Group_TypeBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Pass_Group_TypeBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Forwards each ITB_Obj_InstBLL member to the inherited member with the same signature.
    /// </summary>
    public class TB_Obj_InstBLL : BLL.TB_Obj_InstBLL, SeldaLio.T1.IBLL.ITB_Obj_InstBLL
    {
        public TB_Obj_InstBLL()
        {
        }

        IList<TB_Obj_Inst> SeldaLio.T1.IBLL.ITB_Obj_InstBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Obj_Inst SeldaLio.T1.IBLL.ITB_Obj_InstBLL.Add(TB_Obj_Inst model)
        {
            return this.Add(model);
        }
        TB_Obj_Inst SeldaLio.T1.IBLL.ITB_Obj_InstBLL.Update(TB_Obj_Inst model)
        {
            return this.Update(model);
        }
        /// <summary>
        /// The long id passes through untouched; what happens when no row has that id is up to the
        /// base.
        /// </summary>
        void SeldaLio.T1.IBLL.ITB_Obj_InstBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Obj_Inst SeldaLio.T1.IBLL.ITB_Obj_InstBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Obj_InstBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// One-for-one bridge from ITB_Obj_InflBLL to the inherited TB_Obj_Infl operations.
    /// </summary>
    public class TB_Obj_InflBLL : BLL.TB_Obj_InflBLL, SeldaLio.T1.IBLL.ITB_Obj_InflBLL
    {
        public TB_Obj_InflBLL()
        {
        }

        IList<TB_Obj_Infl> SeldaLio.T1.IBLL.ITB_Obj_InflBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Obj_Infl SeldaLio.T1.IBLL.ITB_Obj_InflBLL.Add(TB_Obj_Infl model)
        {
            return this.Add(model);
        }
        TB_Obj_Infl SeldaLio.T1.IBLL.ITB_Obj_InflBLL.Update(TB_Obj_Infl model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Obj_InflBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Obj_Infl SeldaLio.T1.IBLL.ITB_Obj_InflBLL.GetModel(long id)
        {
            // The result, including an absent-row result, is returned exactly as the inherited
            // GetModel produced it.
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Obj_InflBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Bridges ITB_HeroLevelBLL to the inherited class with no validation or caching.
    /// </summary>
    public class TB_HeroLevelBLL : BLL.TB_HeroLevelBLL, SeldaLio.T1.IBLL.ITB_HeroLevelBLL
    {
        public TB_HeroLevelBLL()
        {
        }

        IList<TB_HeroLevel> SeldaLio.T1.IBLL.ITB_HeroLevelBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_HeroLevel SeldaLio.T1.IBLL.ITB_HeroLevelBLL.Add(TB_HeroLevel model)
        {
            return this.Add(model);
        }
        TB_HeroLevel SeldaLio.T1.IBLL.ITB_HeroLevelBLL.Update(TB_HeroLevel model)
        {
            return this.Update(model);
        }
        /// <summary>
        /// Forwarded as is, so repeated deletes of the same id behave however the base handles an
        /// id that no longer exists.
        /// </summary>
        void SeldaLio.T1.IBLL.ITB_HeroLevelBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_HeroLevel SeldaLio.T1.IBLL.ITB_HeroLevelBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_HeroLevelBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// The BLL. prefix is needed for the same reason as in the other classes here: this class
    /// shares the base's simple name.
    /// </summary>
    public class TB_Build_TribeBLL : BLL.TB_Build_TribeBLL, SeldaLio.T1.IBLL.ITB_Build_TribeBLL
    {
        public TB_Build_TribeBLL()
        {
        }

        IList<TB_Build_Tribe> SeldaLio.T1.IBLL.ITB_Build_TribeBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Build_Tribe SeldaLio.T1.IBLL.ITB_Build_TribeBLL.Add(TB_Build_Tribe model)
        {
            return this.Add(model);
        }
        TB_Build_Tribe SeldaLio.T1.IBLL.ITB_Build_TribeBLL.Update(TB_Build_Tribe model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Build_TribeBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Build_Tribe SeldaLio.T1.IBLL.ITB_Build_TribeBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        /// <summary>
        /// The filter goes straight to the inherited DeleteByWhere with no checks here.
        /// </summary>
        void SeldaLio.T1.IBLL.ITB_Build_TribeBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Forwards the ITB_User_City_Buld_InstBLL members to the inherited class, spelling the names
    /// exactly as declared.
    /// </summary>
    public class TB_User_City_Buld_InstBLL : BLL.TB_User_City_Buld_InstBLL, SeldaLio.T1.IBLL.ITB_User_City_Buld_InstBLL
    {
        public TB_User_City_Buld_InstBLL()
        {
        }

        /// <summary>
        /// Both string arguments go through unchanged, so their rules are the inherited GetList's.
        /// </summary>
        IList<TB_User_City_Buld_Inst> SeldaLio.T1.IBLL.ITB_User_City_Buld_InstBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_User_City_Buld_Inst SeldaLio.T1.IBLL.ITB_User_City_Buld_InstBLL.Add(TB_User_City_Buld_Inst model)
        {
            return this.Add(model);
        }
        TB_User_City_Buld_Inst SeldaLio.T1.IBLL.ITB_User_City_Buld_InstBLL.Update(TB_User_City_Buld_Inst model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_User_City_Buld_InstBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_User_City_Buld_Inst SeldaLio.T1.IBLL.ITB_User_City_Buld_InstBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_User_City_Buld_InstBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Interface bridge for TB_Pass_Material_Inst that keeps no state between calls.
    /// </summary>
    public class TB_Pass_Material_InstBLL : BLL.TB_Pass_Material_InstBLL, SeldaLio.T1.IBLL.ITB_Pass_Material_InstBLL
    {
        public TB_Pass_Material_InstBLL()
        {
        }

        IList<TB_Pass_Material_Inst> SeldaLio.T1.IBLL.ITB_Pass_Material_InstBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Pass_Material_Inst SeldaLio.T1.IBLL.ITB_Pass_Material_InstBLL.Add(TB_Pass_Material_Inst model)
        {
            return this.Add(model);
        }
        /// <summary>
        /// The update result is returned without inspection.
        /// </summary>
        TB_Pass_Material_Inst SeldaLio.T1.IBLL.ITB_Pass_Material_InstBLL.Update(TB_Pass_Material_Inst model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Pass_Material_InstBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Pass_Material_Inst SeldaLio.T1.IBLL.ITB_Pass_Material_InstBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Pass_Material_InstBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Adapter from ITB_Hero_Fire_Goods_InstBLL to the inherited class. Its constructor only
    /// triggers the base constructor.
    /// </summary>
    public class TB_Hero_Fire_Goods_InstBLL : BLL.TB_Hero_Fire_Goods_InstBLL, SeldaLio.T1.IBLL.ITB_Hero_Fire_Goods_InstBLL
    {
        public TB_Hero_Fire_Goods_InstBLL()
        {
        }

        IList<TB_Hero_Fire_Goods_Inst> SeldaLio.T1.IBLL.ITB_Hero_Fire_Goods_InstBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        /// <summary>
        /// A null or partly filled model reaches the inherited Add unchanged.
        /// </summary>
        TB_Hero_Fire_Goods_Inst SeldaLio.T1.IBLL.ITB_Hero_Fire_Goods_InstBLL.Add(TB_Hero_Fire_Goods_Inst model)
        {
            return this.Add(model);
        }
        TB_Hero_Fire_Goods_Inst SeldaLio.T1.IBLL.ITB_Hero_Fire_Goods_InstBLL.Update(TB_Hero_Fire_Goods_Inst model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Hero_Fire_Goods_InstBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Hero_Fire_Goods_Inst SeldaLio.T1.IBLL.ITB_Hero_Fire_Goods_InstBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Hero_Fire_Goods_InstBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Explicit forwarding of ITB_HeroAttributeRecruitBLL onto the same-named base class.
    /// </summary>
    public class TB_HeroAttributeRecruitBLL : BLL.TB_HeroAttributeRecruitBLL, SeldaLio.T1.IBLL.ITB_HeroAttributeRecruitBLL
    {
        public TB_HeroAttributeRecruitBLL()
        {
        }

        IList<TB_HeroAttributeRecruit> SeldaLio.T1.IBLL.ITB_HeroAttributeRecruitBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_HeroAttributeRecruit SeldaLio.T1.IBLL.ITB_HeroAttributeRecruitBLL.Add(TB_HeroAttributeRecruit model)
        {
            return this.Add(model);
        }
        TB_HeroAttributeRecruit SeldaLio.T1.IBLL.ITB_HeroAttributeRecruitBLL.Update(TB_HeroAttributeRecruit model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_HeroAttributeRecruitBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        /// <summary>
        /// The id lookup is done entirely by the inherited GetModel.
        /// </summary>
        TB_HeroAttributeRecruit SeldaLio.T1.IBLL.ITB_HeroAttributeRecruitBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_HeroAttributeRecruitBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Maps ITB_Arms_StrongBLL one for one onto the inherited TB_Arms_Strong operations.
    /// </summary>
    public class TB_Arms_StrongBLL : BLL.TB_Arms_StrongBLL, SeldaLio.T1.IBLL.ITB_Arms_StrongBLL
    {
        public TB_Arms_StrongBLL()
        {
        }

        /// <summary>
        /// The table name and filter pass through untouched, and the base's list is returned as is.
        /// </summary>
        IList<TB_Arms_Strong> SeldaLio.T1.IBLL.ITB_Arms_StrongBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_Arms_Strong SeldaLio.T1.IBLL.ITB_Arms_StrongBLL.Add(TB_Arms_Strong model)
        {
            return this.Add(model);
        }
        TB_Arms_Strong SeldaLio.T1.IBLL.ITB_Arms_StrongBLL.Update(TB_Arms_Strong model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_Arms_StrongBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_Arms_Strong SeldaLio.T1.IBLL.ITB_Arms_StrongBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_Arms_StrongBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Bridges ITB_User_Science_InstBLL to the inherited class with no extra rules.
    /// </summary>
    public class TB_User_Science_InstBLL : BLL.TB_User_Science_InstBLL, SeldaLio.T1.IBLL.ITB_User_Science_InstBLL
    {
        public TB_User_Science_InstBLL()
        {
        }

        IList<TB_User_Science_Inst> SeldaLio.T1.IBLL.ITB_User_Science_InstBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_User_Science_Inst SeldaLio.T1.IBLL.ITB_User_Science_InstBLL.Add(TB_User_Science_Inst model)
        {
            return this.Add(model);
        }
        TB_User_Science_Inst SeldaLio.T1.IBLL.ITB_User_Science_InstBLL.Update(TB_User_Science_Inst model)
        {
            return this.Update(model);
        }
        /// <summary>
        /// Void forwarder: the caller gets no result, only any exception from the base.
        /// </summary>
        void SeldaLio.T1.IBLL.ITB_User_Science_InstBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_User_Science_Inst SeldaLio.T1.IBLL.ITB_User_Science_InstBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        void SeldaLio.T1.IBLL.ITB_User_Science_InstBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
namespace SeldaLio.T1.BLL.Extend
{
    /// <summary>
    /// Forwards the ITB_User_Defense_Buld_InstBLL members to the inherited methods with matching
    /// signatures.
    /// </summary>
    public class TB_User_Defense_Buld_InstBLL : BLL.TB_User_Defense_Buld_InstBLL, SeldaLio.T1.IBLL.ITB_User_Defense_Buld_InstBLL
    {
        public TB_User_Defense_Buld_InstBLL()
        {
        }

        IList<TB_User_Defense_Buld_Inst> SeldaLio.T1.IBLL.ITB_User_Defense_Buld_InstBLL.GetList(string _tableName, string _strWhere)
        {
            return this.GetList(_tableName, _strWhere);
        }
        TB_User_Defense_Buld_Inst SeldaLio.T1.IBLL.ITB_User_Defense_Buld_InstBLL.Add(TB_User_Defense_Buld_Inst model)
        {
            return this.Add(model);
        }
        TB_User_Defense_Buld_Inst SeldaLio.T1.IBLL.ITB_User_Defense_Buld_InstBLL.Update(TB_User_Defense_Buld_Inst model)
        {
            return this.Update(model);
        }
        void SeldaLio.T1.IBLL.ITB_User_Defense_Buld_InstBLL.DeleteById(long id)
        {
            this.DeleteById(id);
        }
        TB_User_Defense_Buld_Inst SeldaLio.T1.IBLL.ITB_User_Defense_Buld_InstBLL.GetModel(long id)
        {
            return this.GetModel(id);
        }
        /// <summary>
        /// The filter reaches the inherited DeleteByWhere verbatim, so its scope is set entirely by
        /// the caller's text.
        /// </summary>
        void SeldaLio.T1.IBLL.ITB_User_Defense_Buld_InstBLL.DeleteByWhere(string strWhere)
        {
            this.DeleteByWhere(strWhere);
        }
    }
}
