/*
 * Inserts one SAR_PRINT_LOG row through a BridgeDAO<SAR_PRINT_LOG> held per instance, returning
 * false without calling it when the row fails IsNotNull.
 */
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.DAO.SarPrintLog
{
    class SarPrintLogCreate : EntityBase
    {
        private BridgeDAO<SAR_PRINT_LOG> bridgeDAO;

        public SarPrintLogCreate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_PRINT_LOG>();
        }

        public bool Create(SAR_PRINT_LOG data)
        {
            return IsNotNull(data) && bridgeDAO.Create(data);
        }
    }
}
