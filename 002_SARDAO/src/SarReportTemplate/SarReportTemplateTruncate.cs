/*
 * Deletes one report-template row by id through its own BridgeDAO. Because && short-circuits, the
 * bridge is reached only after IsNotNull and IsGreaterThanZero both pass, so a null record is
 * never dereferenced.
 */
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarReportTemplate
{
    class SarReportTemplateTruncate : EntityBase
    {
        private BridgeDAO<SAR_REPORT_TEMPLATE> bridgeDAO;

        public SarReportTemplateTruncate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_REPORT_TEMPLATE>();
        }

        public bool Truncate(SAR_REPORT_TEMPLATE data)
        {
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Truncate(data.ID);
        }
    }
}
