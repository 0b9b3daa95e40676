/*
 * Removes SAR_FORM_FIELD rows through a BridgeDAO built in the constructor, returning false
 * without calling the bridge when validation fails.
 */
using System.Collections.Generic;
using Inventec.Core;
using SAR.EFMODEL;
using SAR.EFMODEL.DataModels;
using Inventec.Common.Logging;
using SAR.DAO.Base;

namespace SAR.DAO.SarFormField
{
    class SarFormFieldTruncate : EntityBase
    {
		private BridgeDAO<SAR_FORM_FIELD> bridgeDAO;
		
        public SarFormFieldTruncate(){
			this.bridgeDAO = new BridgeDAO<SAR_FORM_FIELD>();
		}

        public bool Truncate(SAR_FORM_FIELD data)
        {
			bool valid = true;
			valid = valid && IsNotNull(data);
			// The && chain stops after a failed null check, so data.ID is never read on a null
			// record.
			valid = valid && IsGreaterThanZero(data.ID);
            return valid && this.bridgeDAO.Truncate(data.ID);
        }
		public bool TruncateList(List<SAR_FORM_FIELD> listData)
        {
			bool valid = true;
			valid = valid && IsNotNullOrEmpty(listData);
            // Null and empty lists are both refused here.
            return valid && this.bridgeDAO.TruncateListRaw(listData);
        }
    }
}
