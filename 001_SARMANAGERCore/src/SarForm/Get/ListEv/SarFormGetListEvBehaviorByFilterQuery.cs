/*
 * Fetches SAR_FORM rows that match a filter. The filter stored at construction builds the query,
 * and the DAO runs it with the shared CommonParam. Exceptions are caught here instead of
 * propagating.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using static SAR.MANAGER.Base.DAOWorker;

namespace SAR.MANAGER.Core.SarForm.Get.ListEv
{
    internal partial class SarFormGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarFormGetListEv
    {
        private SarFormFilterQuery filterQuery;
        internal SarFormGetListEvBehaviorByFilterQuery(CommonParam param, SarFormFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        System.Collections.Generic.List<SAR_FORM> ISarFormGetListEv.Run()
        {
            try
            {
                return SarFormDAO.Get(filterQuery.Query(), param);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                param.HasException = true;
                // On failure the caller gets null, and param.HasException is set so the error can
                // be detected.
                return null;
            }
        }
    }
}
