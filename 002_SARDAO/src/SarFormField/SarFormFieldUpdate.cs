/*
 * Saves changes to SAR_FORM_FIELD rows through a BridgeDAO, returning false without calling it
 * when validation fails.
 */
using System.Collections.Generic;
using Inventec.Core;
using SAR.EFMODEL;
using SAR.EFMODEL.DataModels;
using Inventec.Common.Logging;
using SAR.DAO.Base;

namespace SAR.DAO.SarFormField
{
    class SarFormFieldUpdate : EntityBase
    {
		private BridgeDAO<SAR_FORM_FIELD> bridgeDAO;
		
        public SarFormFieldUpdate(){
			this.bridgeDAO = new BridgeDAO<SAR_FORM_FIELD>();
		}

        public bool Update(SAR_FORM_FIELD data)
        {
			bool valid = true;
			valid = valid && IsNotNull(data);
			// Short-circuiting keeps data.ID from being read when data is null, and a record whose
			// ID is zero or less is refused.
			valid = valid && IsGreaterThanZero(data.ID);
            return valid && this.bridgeDAO.Update(data);
        }
		public bool UpdateList(List<SAR_FORM_FIELD> listData)
        {
			bool valid = true;
			// Only null is rejected, so an empty list is still handed to the bridge.
			valid = valid && IsNotNull(listData);
            return valid && this.bridgeDAO.UpdateList(listData);
        }
    }
}
