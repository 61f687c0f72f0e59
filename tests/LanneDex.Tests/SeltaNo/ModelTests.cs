using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Linq;
using SeltaNo;
using Xunit;

namespace LanneDex.Tests.Model
{
    public class ModelTests
    {
        // The context reads the program's connection string; building every entity set's SQL loads and
        // checks the whole database-first mapping (CLR types, CSDL, SSDL, MSL) without a database.
        [Fact]
        public void HerVarlikKumesiKendiTablosunaEslenir()
        {
            using (var ctx = new OtomasyonSistemleriEntities())
            {
                var kumeler = typeof(OtomasyonSistemleriEntities).GetProperties().Where(p => p.PropertyType.Name == "DbSet`1").ToList();
                foreach (var p in kumeler)
                    Assert.Contains("FROM [dbo].[" + p.Name + "]", ((IQueryable)p.GetValue(ctx)).ToString());
                var ws = ((IObjectContextAdapter)ctx).ObjectContext.MetadataWorkspace;
                Assert.Equal(346, ws.GetItems<EntityContainer>(DataSpace.CSpace).Single().BaseEntitySets.Count);
                Assert.Equal(346, kumeler.Count);
                var sql = ctx.Kullanicilar.Where(k => k.KullaniciAdi == "x").ToString();
                Assert.Contains("[dbo].[Kullanicilar]", sql);
                Assert.Contains("[KullaniciAdi]", sql);
            }
        }
    }
}
