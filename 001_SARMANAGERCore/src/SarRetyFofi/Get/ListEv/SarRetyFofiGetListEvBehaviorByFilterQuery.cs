/*
 * Reads the SAR_RETY_FOFI records matching a filter query: Query builds the staging object, which
 * goes to the DAO with param.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarRetyFofi.Get.ListEv
{
    class SarRetyFofiGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarRetyFofiGetListEv
    {
        private SarRetyFofiFilterQuery filterQuery;

        internal SarRetyFofiGetListEvBehaviorByFilterQuery(CommonParam param, SarRetyFofiFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        List<SAR_RETY_FOFI> ISarRetyFofiGetListEv.Run()
        {
            try
            {
                return DAOWorker.SarRetyFofiDAO.Get(this.filterQuery.Query(), param);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                // On any exception the caller gets null rather than an empty list, and
                // param.HasException is set.
                param.HasException = true;
                return null;
            }
        }
    }
}
