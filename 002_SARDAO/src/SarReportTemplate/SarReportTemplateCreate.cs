/*
 * Inserts one or many SAR_REPORT_TEMPLATE rows through a BridgeDAO created in the constructor, and
 * refuses null input.
 */
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.DAO.SarReportTemplate
{
    class SarReportTemplateCreate : EntityBase
    {
        private BridgeDAO<SAR_REPORT_TEMPLATE> bridgeDAO;

        public SarReportTemplateCreate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_REPORT_TEMPLATE>();
        }

        public bool Create(SAR_REPORT_TEMPLATE data)
        {
            // IsNotNull short-circuits, so bridgeDAO is never called with null data and false is
            // returned.
            return IsNotNull(data) && bridgeDAO.Create(data);
        }

        public bool CreateList(List<SAR_REPORT_TEMPLATE> listData)
        {
            return IsNotNull(listData) && bridgeDAO.CreateList(listData);
        }
    }
}
