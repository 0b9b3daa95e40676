/*
 * Holds query filters for SAR_FORM_DATA. Unless deleted rows are requested, construction adds one
 * filter that keeps rows whose IS_DELETE is null or not equal to IS_TRUE.
 */
using SAR.DAO.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SAR.DAO.StagingObject
{
    public  class SarFormDataSO: StagingObjectBase
    {
        public List<Expression<Func<EFMODEL.DataModels.SAR_FORM_DATA, bool>>> listSarFormDataExpression = new List<Expression<Func<EFMODEL.DataModels.SAR_FORM_DATA, bool>>>();

        public SarFormDataSO()
        {
            Init();
        }

        public SarFormDataSO(bool isIncludeDeleted)
        {
            IsIncludeDeleted = isIncludeDeleted;
            Init();
        }

        /// <summary>
        /// Public and unguarded, so each extra call appends another copy of the same filter.
        /// </summary>
        public void Init()
        {
            if (!this.IsIncludeDeleted)
            {
                this.listSarFormDataExpression.Add(o => !o.IS_DELETE.HasValue || o.IS_DELETE.Value != IS_TRUE);
            }
        }
    }
}
