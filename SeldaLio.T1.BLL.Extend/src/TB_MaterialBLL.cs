/*
 * Builds an indented, flattened list of materials from the ParentId hierarchy, and exposes the
 * inherited TB_Material operations through ITB_MaterialBLL. GetTypeList walks the hierarchy
 * depth-first with repeated base GetList queries, one per parent. The explicit interface members
 * forward their arguments unchanged to the base methods of the same name.
 */
using System.Data;
using System.Collections.Generic;
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;

namespace SeldaLio.T1.BLL.Extend
{
    public class TB_MaterialBLL : BLL.TB_MaterialBLL, ITB_MaterialBLL
    {
        /// <summary>
        /// 获取本级和下级资源列表
        /// </summary>
        public DataTable GetTypeList(string strPri, int iParentID)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("Name");
            // Only rows whose IsMap is '1' or '0' are listed. With no children, the method returns
            // an empty table that still has its ID and Name columns.
            IList<Model.TB_Material> mlist = GetList("with(nolock)", "ParentId=" + iParentID + " and IsMap in('1','0')");
            for (int n = 0; n < mlist.Count; n++)
            {
                DataRow row = dt.NewRow();
                row["ID"] = mlist[n].MaterialId;
                row["Name"] = strPri + mlist[n].MaterialName;
                dt.Rows.Add(row);

                //下级
                IList<Model.TB_Material> io = GetList("with(nolock)", "ParentId=" + mlist[n].MaterialId + " and IsMap in('1','0')");
                // Depth sets the prefix: with strPri "", a child A gets "A" and its child B gets
                // "--B". B's children come from the recursive call as "----C".
                string strSub = strPri + "--";
                foreach (Model.TB_Material k in io)
                {
                    row = dt.NewRow();
                    row["ID"] = k.MaterialId;
                    row["Name"] = strSub + k.MaterialName;
                    dt.Rows.Add(row);
                    DataTable dtSub = GetTypeList(strSub + "--", k.MaterialId);
                    foreach (DataRow subRow in dtSub.Rows)
                    {
                        // ImportRow copies each descendant row into dt right after its parent, so
                        // the output stays in pre-order.
                        dt.ImportRow(subRow);
                    }
                }
            }
            return dt;
        }

        #region ITB_MaterialBLL 成员

        IList<Model.TB_Material> IBLL.ITB_MaterialBLL.GetList(string top, string strwhere)
        {
            return GetList(top, strwhere);
        }

        Model.TB_Material IBLL.ITB_MaterialBLL.Add(Model.TB_Material model)
        {
            return Add(model);
        }

        Model.TB_Material IBLL.ITB_MaterialBLL.Update(Model.TB_Material model)
        {
            return Update(model);
        }

        void IBLL.ITB_MaterialBLL.DeleteById(long id)
        {
            DeleteById(id);
        }

        Model.TB_Material IBLL.ITB_MaterialBLL.GetModel(long id)
        {
            return GetModel(id);
        }

        void IBLL.ITB_MaterialBLL.DeleteByWhere(string strWhere)
        {
            DeleteByWhere(strWhere);
        }

        #endregion
    }
}
