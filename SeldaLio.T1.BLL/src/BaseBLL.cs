using System.Collections.Generic;
using SeldaLio.T1.IDAL;

namespace SeldaLio.T1.BLL
{
    /// <summary>
    /// The six members every table's BLL offers, each handed on to the DAL the container gives it.
    /// </summary>
    public class BaseBLL<TModel, TDal> where TDal : IBaseDAL<TModel>
    {
        public TDal DAL { get; set; }

        public IList<TModel> GetList(string strLockStr, string strWhere)
        {
            return DAL.GetList(strLockStr, strWhere);
        }

        public TModel Add(TModel model)
        {
            return DAL.Add(model);
        }

        public TModel Update(TModel model)
        {
            return DAL.Update(model);
        }

        public void DeleteById(long id)
        {
            DAL.DeleteById(id);
        }

        public TModel GetModel(long id)
        {
            return DAL.GetModel(id);
        }

        public void DeleteByWhere(string strWhere)
        {
            DAL.DeleteByWhere(strWhere);
        }
    }
}
