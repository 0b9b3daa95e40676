/*
 * Lists the exact runtime types that SarFormDataCreate accepts: only a single SAR_FORM_DATA.
 */
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarFormData
{
    class TypeCollection
    {
        internal static readonly List<System.Type> SarFormData = new List<Type>()
        {
            typeof(SAR.EFMODEL.DataModels.SAR_FORM_DATA)
        };
    }
}
