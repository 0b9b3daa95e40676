/*
 * Runs a SarFormDataFilterQuery against the SAR_FORM_DATA DAO and returns the matching rows. Any
 * exception is logged and flagged instead of being thrown.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using static SAR.MANAGER.Base.DAOWorker;

namespace SAR.MANAGER.Core.SarFormData.Get.ListEv
{
    internal class SarFormDataGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarFormDataGetListEv
    {
        private SarFormDataFilterQuery filterQuery;
        internal SarFormDataGetListEvBehaviorByFilterQuery(CommonParam param, SarFormDataFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        System.Collections.Generic.List<SAR_FORM_DATA> ISarFormDataGetListEv.Run()
        {
            try
            {
                // Query() turns the filter's set fields into the staging object the DAO consumes;
                // param is handed on to the DAO call as well.
                return SarFormDataDAO.Get(filterQuery.Query(), param);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                // A null return with HasException set marks a failure.
                param.HasException = true;
                return null;
            }
        }
    }
}
