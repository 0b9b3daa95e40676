/*
 * Saves an existing SAR_FORM through a BridgeDAO<SAR_FORM>, passing the whole object only after
 * IsNotNull and IsGreaterThanZero on its ID both pass; otherwise it returns false.
 */
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarForm
{
    class SarFormUpdate : EntityBase
    {
        private BridgeDAO<SAR_FORM> bridgeDAO;

        public SarFormUpdate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_FORM>();
        }

        public bool Update(SAR_FORM data)
        {
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Update(data);
        }
    }
}
