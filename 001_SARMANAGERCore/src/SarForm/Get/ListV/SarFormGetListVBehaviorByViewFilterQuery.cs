/*
 * Fetches V_SAR_FORM view rows that match a view filter. The stored filter builds the query, and
 * DAO GetView runs it with the shared CommonParam. Exceptions are caught here instead of
 * propagating.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using static SAR.MANAGER.Base.DAOWorker;
namespace SAR.MANAGER.Core.SarForm.Get.ListV
{
    internal partial class SarFormGetListVBehaviorByViewFilterQuery : BeanObjectBase, ISarFormGetListV
    {
        private SarFormViewFilterQuery filterQuery;
        internal SarFormGetListVBehaviorByViewFilterQuery(CommonParam param, SarFormViewFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        System.Collections.Generic.List<V_SAR_FORM> ISarFormGetListV.Run()
        {
            try
            {
                return SarFormDAO.GetView(filterQuery.Query(), param);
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
