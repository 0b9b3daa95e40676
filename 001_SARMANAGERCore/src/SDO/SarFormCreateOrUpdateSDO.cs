using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.SDO
{
    /// <summary>
    /// A report form with its data rows.
    /// </summary>
    public class SarFormCreateOrUpdateSDO
    {
        public SAR_FORM SarForm { get; set; }
        public List<SAR_FORM_DATA> SarFormDatas { get; set; }
    }
}
