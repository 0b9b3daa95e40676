/*
 * Truncates a SAR_PRINT_LOG row by its ID through a BridgeDAO, and refuses null data or an ID that
 * fails IsGreaterThanZero.
 */
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarPrintLog
{
    class SarPrintLogTruncate : EntityBase
    {
        private BridgeDAO<SAR_PRINT_LOG> bridgeDAO;

        public SarPrintLogTruncate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_PRINT_LOG>();
        }

        public bool Truncate(SAR_PRINT_LOG data)
        {
            // The checks short-circuit, so bridgeDAO is never called for rejected data.
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Truncate(data.ID);
        }
    }
}
