/*
 * Inserts a SAR_FORM row by handing it to a BridgeDAO<SAR_FORM> built per instance, but only after
 * IsNotNull passes; SarFormDAO reaches it through its CreateWorker property.
 */
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarForm
{
    class SarFormCreate : EntityBase
    {
        private BridgeDAO<SAR_FORM> bridgeDAO;

        public SarFormCreate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_FORM>();
        }

        public bool Create(SAR_FORM data)
        {
            return IsNotNull(data) && bridgeDAO.Create(data);
        }
    }
}
