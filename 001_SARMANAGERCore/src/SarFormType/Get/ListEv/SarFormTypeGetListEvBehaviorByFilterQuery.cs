/*
 * Runs a SarFormTypeFilterQuery against the SAR_FORM_TYPE DAO and returns the rows. An exception
 * is logged and reported as null with HasException set.
 */
using Inventec.Core;
using Inventec.Common.Logging;
using SAR.EFMODEL.DataModels;
using static SAR.MANAGER.Base.DAOWorker;

namespace SAR.MANAGER.Core.SarFormType.Get.ListEv
{
    internal class SarFormTypeGetListEvBehaviorByFilterQuery : BeanObjectBase, ISarFormTypeGetListEv
    {
        private SarFormTypeFilterQuery filterQuery;
        internal SarFormTypeGetListEvBehaviorByFilterQuery(CommonParam param, SarFormTypeFilterQuery filter)
            : base(param)
        {
            this.filterQuery = filter;
        }

        System.Collections.Generic.List<SAR_FORM_TYPE> ISarFormTypeGetListEv.Run()
        {
            try
            {
                // Query() converts the set filter fields into the staging object, and the same
                // param goes to the DAO.
                return SarFormTypeDAO.Get(filterQuery.Query(), param);
            }
            catch (System.Exception ex)
            {
                LogSystem.Error(ex);
                // This lets callers separate a failure from a normal null result.
                param.HasException = true;
                return null;
            }
        }
    }
}
