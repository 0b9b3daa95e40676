/*
 * Exposes each SAR DAO facade as a static property, so checks and behaviours can reach a DAO
 * without holding a reference to it. Each property read calls Worker.Get with the facade type and
 * casts the object it returns. The class keeps no state of its own, so how long an instance lives
 * is decided by Worker.Get. The shown checks use GetById and ExistsCode through these properties,
 * and the form behaviours use Create, CreateList and Truncate.
 */
using Inventec.Common.Repository;
using SAR.DAO.SarForm;
using SAR.DAO.SarFormData;
using SAR.DAO.SarFormType;
using SAR.DAO.SarPrint;
using SAR.DAO.SarPrintLog;
using SAR.DAO.SarPrintType;
using SAR.DAO.SarPrintTypeCfg;
using SAR.DAO.SarReport;
using SAR.DAO.SarReportCalendar;
using SAR.DAO.SarReportStt;
using SAR.DAO.SarReportTemplate;
using SAR.DAO.SarReportType;
using SAR.DAO.SarReportTypeGroup;
using SAR.DAO.SarRetyFofi;
using SAR.DAO.SarUserReportType;

namespace SAR.MANAGER.Base
{
    /// <summary>
    /// The DAO facades, one shared instance per facade.
    /// </summary>
    public static class DAOWorker
    {
        /// <summary>
        /// This is a direct cast, so an object of another type from Worker.Get throws
        /// InvalidCastException instead of giving null. The shown callers catch that as a general
        /// exception and set HasException.
        /// </summary>
        public static SarFormDAO SarFormDAO { get { return (SarFormDAO)Worker.Get<SarFormDAO>(); } }
        public static SarFormDataDAO SarFormDataDAO { get { return (SarFormDataDAO)Worker.Get<SarFormDataDAO>(); } }
        public static SarFormTypeDAO SarFormTypeDAO { get { return (SarFormTypeDAO)Worker.Get<SarFormTypeDAO>(); } }
        public static SarPrintDAO SarPrintDAO { get { return (SarPrintDAO)Worker.Get<SarPrintDAO>(); } }
        public static SarPrintLogDAO SarPrintLogDAO { get { return (SarPrintLogDAO)Worker.Get<SarPrintLogDAO>(); } }
        public static SarPrintTypeDAO SarPrintTypeDAO { get { return (SarPrintTypeDAO)Worker.Get<SarPrintTypeDAO>(); } }
        public static SarPrintTypeCfgDAO SarPrintTypeCfgDAO { get { return (SarPrintTypeCfgDAO)Worker.Get<SarPrintTypeCfgDAO>(); } }
        public static SarReportDAO SarReportDAO { get { return (SarReportDAO)Worker.Get<SarReportDAO>(); } }
        public static SarReportCalendarDAO SarReportCalendarDAO { get { return (SarReportCalendarDAO)Worker.Get<SarReportCalendarDAO>(); } }
        public static SarReportSttDAO SarReportSttDAO { get { return (SarReportSttDAO)Worker.Get<SarReportSttDAO>(); } }
        public static SarReportTemplateDAO SarReportTemplateDAO { get { return (SarReportTemplateDAO)Worker.Get<SarReportTemplateDAO>(); } }
        public static SarReportTypeDAO SarReportTypeDAO { get { return (SarReportTypeDAO)Worker.Get<SarReportTypeDAO>(); } }
        public static SarReportTypeGroupDAO SarReportTypeGroupDAO { get { return (SarReportTypeGroupDAO)Worker.Get<SarReportTypeGroupDAO>(); } }
        public static SarRetyFofiDAO SarRetyFofiDAO { get { return (SarRetyFofiDAO)Worker.Get<SarRetyFofiDAO>(); } }
        public static SarUserReportTypeDAO SarUserReportTypeDAO { get { return (SarUserReportTypeDAO)Worker.Get<SarUserReportTypeDAO>(); } }
    }
}
