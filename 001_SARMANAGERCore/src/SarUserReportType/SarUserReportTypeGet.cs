/*
 * Chooses how to read SAR_USER_REPORT_TYPE data from the requested result type T. A list of rows
 * goes to the filter-query list behavior, a single row goes to the by-ID behavior, and a list of
 * V_SAR_USER_REPORT_TYPE goes to the view behavior. Each factory checks that the request data fits
 * its behavior and returns null if it does not. This method then yields default(T), as it does for
 * any exception and for any other T.
 */
using Inventec.Core;
using SAR.MANAGER.Core.SarUserReportType.Get.Ev;
using SAR.MANAGER.Core.SarUserReportType.Get.ListEv;
using SAR.MANAGER.Core.SarUserReportType.Get.ListV;
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarUserReportType
{
    class SarUserReportTypeGet : BeanObjectBase, IDelegacyT
    {
        private object entity;

        internal SarUserReportTypeGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                // T is compared exactly, so asking for an IEnumerable or an array of these rows
                // falls through to default(T).
                if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.SAR_USER_REPORT_TYPE>))
                {
                    ISarUserReportTypeGetListEv behavior = SarUserReportTypeGetListEvBehaviorFactory.MakeISarUserReportTypeGetListEv(param, entity);
                    // A null result from Run passes through ChangeType as null.
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(SAR.EFMODEL.DataModels.SAR_USER_REPORT_TYPE))
                {
                    ISarUserReportTypeGetEv behavior = SarUserReportTypeGetEvBehaviorFactory.MakeISarUserReportTypeGetEv(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
                else if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.V_SAR_USER_REPORT_TYPE>))
                {
                    ISarUserReportTypeGetListV behavior = SarUserReportTypeGetListVBehaviorFactory.MakeISarUserReportTypeGetListV(param, entity);
                    result = behavior != null ? (T)Convert.ChangeType(behavior.Run(), typeof(T)) : default(T);
                }
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }
    }
}
