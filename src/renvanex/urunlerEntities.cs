/*
 * Entity Framework context built from the urunlerEntities connection string, exposing the product
 * rows as urunler_VT.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace renvanex
{
    public partial class urunlerEntities : DbContext
    {
        public urunlerEntities()
            : base("name=urunlerEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here blocks Code First model building, so the context must use the model
            // mapped by the connection string.
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<urunler_VT> urunler_VT { get; set; }
    }
}
