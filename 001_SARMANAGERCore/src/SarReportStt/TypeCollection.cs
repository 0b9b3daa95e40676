/*
 * The only runtime types the report status commands accept: one entity, or a List of entities.
 * Contains compares exact Type objects, so subclasses are rejected.
 */
using Inventec.Core;
using System;
using System.Collections.Generic;
namespace SAR.MANAGER.Core.SarReportStt
{
    class TypeCollection
    {
        internal static readonly List<Type> SarReportStt = new List<Type>()
        {
            typeof(SAR.EFMODEL.DataModels.SAR_REPORT_STT),
            typeof(List<SAR.EFMODEL.DataModels.SAR_REPORT_STT>),
        };
    }
}
