/*
 * Creates print type rows by passing them to the shared bridge once a null check passes.
 */
using System.Collections.Generic;
using SAR.DAO.Base;
using SAR.DAO.SarPrintType;
using SAR.EFMODEL;
using SAR.EFMODEL.DataModels;


namespace SAR.DAO.SarPrintType
{
    class SarPrintTypeCreate : Inventec.Core.EntityBase
    {
        private BridgeDAO<SAR_PRINT_TYPE> bridgeDAO;

        public SarPrintTypeCreate()
        {
            bridgeDAO = new BridgeDAO<SAR_PRINT_TYPE>();
        }

        public bool Create(SAR_PRINT_TYPE data)
        {
            // The && short-circuit keeps the bridge from being called with null, and false is
            // returned instead.
            return IsNotNull(data)
                && bridgeDAO.Create(data);
        }

        public bool CreateList(List<SAR_PRINT_TYPE> listData)
        {
            // Only null is rejected, so an empty list still reaches the bridge.
            return IsNotNull(listData)
                && bridgeDAO.CreateList(listData);
        }
    }

}
