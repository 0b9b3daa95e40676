/*
 * Query command behind SarReportSttBO.Get<T>. The requested type T selects the path, not the
 * data's type. List<SAR_REPORT_STT> goes to the list factory, and SAR_REPORT_STT goes to the
 * single-item factory. In both cases the raw data is passed on as the factory's input. For any
 * other T no factory is called and default(T) is returned.
 */
using Inventec.Core;
using System;
using System.Collections.Generic;
namespace SAR.MANAGER.Core.SarReportStt
{
    class SarReportSttGet : BeanObjectBase, IDelegacyT
    {
        private object entity;


        internal SarReportSttGet(CommonParam param, object data)
            : base(param)
        {
            this.entity = data;
        }

        T IDelegacyT.Execute<T>()
        {
            T result = default(T);
            try
            {
                if (typeof(T) == typeof(List<SAR.EFMODEL.DataModels.SAR_REPORT_STT>))
                {
                    var behavior = SAR.MANAGER.Core.SarReportStt.Get.ListEv.SarReportSttGetListEvBehaviorFactory.MakeISarReportSttGetListEv(param, entity);
                    // Convert.ChangeType returns the value as is when its runtime type is already
                    // T. When the types differ and the value isn't IConvertible, it throws, and
                    // the catch then turns the result into default(T).
                    result = behavior == null ? default(T) : (T)Convert.ChangeType(behavior.Run(), typeof(T));
                }
                else if (typeof(T) == typeof(SAR.EFMODEL.DataModels.SAR_REPORT_STT))
                {
                    var behavior = SAR.MANAGER.Core.SarReportStt.Get.Ev.SarReportSttGetEvBehaviorFactory.MakeISarReportSttGetEv(param, entity);
                    result = behavior == null ? default(T) : (T)Convert.ChangeType(behavior.Run(), typeof(T));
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
