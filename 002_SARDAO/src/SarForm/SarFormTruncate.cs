/*
 * Removes a SAR_FORM row by ID through a BridgeDAO<SAR_FORM>; the && chain stops at the first
 * failed check, so a null object or a bad ID returns false with no bridge call.
 */
using Inventec.Core;
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;

namespace SAR.DAO.SarForm
{
    class SarFormTruncate : EntityBase
    {
        private BridgeDAO<SAR_FORM> bridgeDAO;

        public SarFormTruncate()
        {
            this.bridgeDAO = new BridgeDAO<SAR_FORM>();
        }

        public bool Truncate(SAR_FORM data)
        {
            return IsNotNull(data) && IsGreaterThanZero(data.ID) && bridgeDAO.Truncate(data.ID);
        }
    }
}
