/*
 * Entry point for SAR_PRINT_LOG operations. Get, Create and Delete each build a one-shot delegate
 * over the inherited param and the caller's input and run it. They return default(T) or false when
 * it throws.
 */
using System;

namespace SAR.MANAGER.Core.SarPrintLog
{
    class SarPrintLogBO : BusinessObjectBase
    {
        internal SarPrintLogBO()
        {
        }

        internal T Get<T>(object data)
        {
            T result = default(T);
            try
            {
                // T decides what is read; SarPrintLogGet handles only SAR_PRINT_LOG, looked up by
                // a long id.
                IDelegacyT behavior = new SarPrintLogGet(param, data);
                result = behavior.Execute<T>();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = default(T);
            }
            return result;
        }

        internal bool Create(object data)
        {
            bool result = false;
            try
            {
                // Accepts the log entity, a list of them, or the SDO and SDO-list forms.
                IDelegacy behavior = new SarPrintLogCreate(param, data);
                result = behavior.Execute();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }

        internal bool Delete(object data)
        {
            bool result = false;
            try
            {
                // Unlike Create, this accepts only the entity and entity-list types.
                IDelegacy behavior = new SarPrintLogDelete(param, data);
                result = behavior.Execute();
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = false;
            }
            return result;
        }
    }
}
