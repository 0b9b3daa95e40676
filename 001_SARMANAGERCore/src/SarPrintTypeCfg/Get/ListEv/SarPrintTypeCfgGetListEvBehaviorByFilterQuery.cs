/*
 * Fetches SAR_PRINT_TYPE_CFG rows by turning the stored filter into a search object and passing
 * it, with the shared CommonParam, to the DAO.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using SAR.MANAGER.Base;

namespace SAR.MANAGER.Core.SarPrintTypeCfg.Get.ListEv
{
    internal class SarPrintTypeCfgGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarPrintTypeCfgGetListEv
    {
        private SarPrintTypeCfgFilterQuery filterQuery;
        internal SarPrintTypeCfgGetListEvBehaviorByFilterQuery(CommonParam param, SarPrintTypeCfgFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        System.Collections.Generic.List<SAR_PRINT_TYPE_CFG> ISarPrintTypeCfgGetListEv.Run()
        {
            try
            {
                // Query() is called at run time, so the filter's current property values are used;
                // a null filter throws and ends in the catch below.
                return DAOWorker.SarPrintTypeCfgDAO.Get(filterQuery.Query(), param);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                // Failure is reported through param.HasException and a null result instead of a
                // rethrow, so callers have to check both.
                param.HasException = true;
                return null;
            }
        }
    }
}
