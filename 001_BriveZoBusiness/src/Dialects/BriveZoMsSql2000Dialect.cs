namespace BriveZo.Business.Dialects {
    using NHibernate;
    using NHibernate.Dialect;
    using NHibernate.Dialect.Function;
    using NHibernate.Type;

    /// <summary>
    /// NHibernate Dialect for Sql2000, which inherits from the built-in
    /// <see cref="MsSql2000Dialect"/> and registers a group concatenation function.
    /// </summary>
    public class BriveZoMsSql2000Dialect : MsSql2000Dialect {
        public BriveZoMsSql2000Dialect() {
            RegisterFunction("group_concat_udf", new SQLFunctionTemplate(NHibernateUtil.String, "group_concat_udf(?2, ?1)"));
        }
    }
}
