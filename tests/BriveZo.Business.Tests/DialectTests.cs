using System.Collections;
using BriveZo.Business.Dialects;
using BriveZo.Business.Core.Extensibility;
using BriveZo.Core.Win;
using NHibernate.Util;
using Xunit;

namespace BriveZo.Business.Tests
{
    public class DialectTests
    {
        [Fact]
        public void ConcatIsRenderedWithItsArguments()
        {
            Assert.Equal("concat(a, b)", new BriveZoMySqlDialect().Functions["concat"].Render(new ArrayList { "a", "b" }, null).ToString());
            Assert.Equal(typeof(BriveZoMsSql2008Dialect), ReflectHelper.ClassForName(Database.MsSql2008.GetDataBaseDialect()));
        }
    }
}
