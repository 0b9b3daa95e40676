/*
 * Maps the SAR entity types to a MySQL database through Entity Framework 6, with one DbSet for
 * each type. BridgeDAO opens a new context for each write. The static constructor runs once,
 * before the first context is built, and sets up behavior for the whole process. OnModelCreating
 * makes each type use its class name as its table name.
 */
using SAR.DAO.Base;
using SAR.EFMODEL.DataModels;
using System.Data.Entity;
using System.Data.Entity.Infrastructure.Interception;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace SAR.DAO
{
    /// <summary>
    /// The report tables and views. The connection string "SAR" comes from the host program's
    /// settings (App.config).
    /// </summary>
    [DbConfigurationType(typeof(MySql.Data.Entity.MySqlEFConfiguration))]
    public class AppContext : DbContext
    {
        static AppContext()
        {
            // A null initializer stops EF from creating or checking the schema, so the tables must
            // already exist.
            Database.SetInitializer<AppContext>(null);
            // DbInterception.Add applies for the whole process, so the interceptor rewrites
            // commands from every context, not only this one.
            DbInterception.Add(new LikeParameterInterceptor());
        }

        /// <summary>
        /// With the name= prefix, EF throws if the config entry is missing, instead of treating SAR
        /// as a database name.
        /// </summary>
        public AppContext()
            : base("name=SAR")
        {
        }

        public DbSet<SAR_FORM> SAR_FORM { get; set; }
        public DbSet<V_SAR_FORM> V_SAR_FORM { get; set; }
        public DbSet<SAR_FORM_DATA> SAR_FORM_DATA { get; set; }
        public DbSet<SAR_FORM_FIELD> SAR_FORM_FIELD { get; set; }
        public DbSet<SAR_FORM_TYPE> SAR_FORM_TYPE { get; set; }
        public DbSet<SAR_PRINT> SAR_PRINT { get; set; }
        public DbSet<SAR_PRINT_LOG> SAR_PRINT_LOG { get; set; }
        public DbSet<SAR_PRINT_TYPE> SAR_PRINT_TYPE { get; set; }
        public DbSet<SAR_PRINT_TYPE_CFG> SAR_PRINT_TYPE_CFG { get; set; }
        public DbSet<V_SAR_PRINT_TYPE_CFG> V_SAR_PRINT_TYPE_CFG { get; set; }
        public DbSet<SAR_REPORT> SAR_REPORT { get; set; }
        public DbSet<V_SAR_REPORT> V_SAR_REPORT { get; set; }
        public DbSet<SAR_REPORT_CALENDAR> SAR_REPORT_CALENDAR { get; set; }
        public DbSet<SAR_REPORT_STT> SAR_REPORT_STT { get; set; }
        public DbSet<SAR_REPORT_TEMPLATE> SAR_REPORT_TEMPLATE { get; set; }
        public DbSet<V_SAR_REPORT_TEMPLATE> V_SAR_REPORT_TEMPLATE { get; set; }
        public DbSet<SAR_REPORT_TYPE> SAR_REPORT_TYPE { get; set; }
        public DbSet<SAR_REPORT_TYPE_GROUP> SAR_REPORT_TYPE_GROUP { get; set; }
        public DbSet<SAR_RETY_FOFI> SAR_RETY_FOFI { get; set; }
        public DbSet<V_SAR_RETY_FOFI> V_SAR_RETY_FOFI { get; set; }
        public DbSet<SAR_USER_REPORT_TYPE> SAR_USER_REPORT_TYPE { get; set; }
        public DbSet<V_SAR_USER_REPORT_TYPE> V_SAR_USER_REPORT_TYPE { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this, EF would look for pluralized table names. Removing it maps SAR_FORM to
            // a table named exactly SAR_FORM.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }
}
