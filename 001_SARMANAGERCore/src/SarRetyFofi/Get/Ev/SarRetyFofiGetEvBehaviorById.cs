/*
 * Reads one SAR_RETY_FOFI record by id through the DAO, passing the query options of a new
 * SarRetyFofiFilterQuery.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarRetyFofi.Get.Ev
{
    class SarRetyFofiGetEvBehaviorById : BeanObjectBase, ISarRetyFofiGetEv
    {
        private long id;

        internal SarRetyFofiGetEvBehaviorById(CommonParam param, long id)
            : base(param)
        {
            this.id = id;
        }

        SAR_RETY_FOFI ISarRetyFofiGetEv.Run()
        {
            try
            {
                return DAOWorker.SarRetyFofiDAO.GetById(this.id, new SarRetyFofiFilterQuery().Query());
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                // Null is returned on failure, so HasException is how callers tell an error apart
                // from a null result.
                param.HasException = true;
                return null;
            }
        }
    }
}
