/*
 * Lists the runtime types that the form operations accept as a form: a single SAR_FORM or a
 * List<SAR_FORM>.
 */
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarForm
{
    class TypeCollection
    {
        internal static readonly List<System.Type> SarForm = new List<Type>()
        {
            typeof(SAR.EFMODEL.DataModels.SAR_FORM),
            typeof(List<SAR.EFMODEL.DataModels.SAR_FORM>)
        };
    }
}
