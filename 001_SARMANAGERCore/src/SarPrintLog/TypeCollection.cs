/*
 * Lists the exact runtime types that print-log create and delete accept: a single SAR_PRINT_LOG or
 * a List of them.
 */
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarPrintLog
{
    class TypeCollection
    {
        internal static readonly List<System.Type> SarPrintLog = new List<Type>()
        {
            typeof(SAR.EFMODEL.DataModels.SAR_PRINT_LOG),
            typeof(List<SAR.EFMODEL.DataModels.SAR_PRINT_LOG>)
        };
    }
}
