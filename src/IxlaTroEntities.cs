/*
 * Entity Framework context for a database-first model. OnModelCreating refuses Code First, so the
 * schema comes from the mapping metadata named in the configured connection string. Each DbSet
 * property exposes one entity set that pages and data classes query and add to, and changes are
 * written back through SaveChanges.
 */
namespace DraleLio
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class IxlaTroEntities : DbContext
    {
        /// <summary>
        /// The connection string is looked up by the name IxlaTroEntities in the application config,
        /// so this name must match that entry.
        /// </summary>
        public IxlaTroEntities()
            : base("name=IxlaTroEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Entity Framework calls this only when it would build the model from classes, so a
            // connection string without model metadata fails at first use instead of inferring a
            // schema.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<BAI_VIET> BAI_VIET { get; set; }
        public DbSet<CAU_HINH_WEBSITE> CAU_HINH_WEBSITE { get; set; }
        public DbSet<CHI_TIET_HD> CHI_TIET_HD { get; set; }
        public DbSet<CON_NGUOI> CON_NGUOI { get; set; }
        public DbSet<DANG_KY_NHAN_MAIL> DANG_KY_NHAN_MAIL { get; set; }
        public DbSet<DANH_GIA> DANH_GIA { get; set; }
        public DbSet<HINH_SAN_PHAM> HINH_SAN_PHAM { get; set; }
        public DbSet<HOA_DON> HOA_DON { get; set; }
        public DbSet<KHACH_HANG> KHACH_HANG { get; set; }
        public DbSet<LOAI_BAI_VIET> LOAI_BAI_VIET { get; set; }
        public DbSet<LOAI_SAN_PHAM> LOAI_SAN_PHAM { get; set; }
        public DbSet<NGUOI_DUNG> NGUOI_DUNG { get; set; }
        public DbSet<NHOM_KHACH_HANG> NHOM_KHACH_HANG { get; set; }
        public DbSet<PHUONG_XA> PHUONG_XA { get; set; }
        public DbSet<QUAN_HUYEN> QUAN_HUYEN { get; set; }
        public DbSet<SAN_PHAM> SAN_PHAM { get; set; }
        public DbSet<SAN_PHAM_YEU_THICH> SAN_PHAM_YEU_THICH { get; set; }
        /// <summary>
        /// The property name has an s suffix that the entity type lacks, so code querying this set
        /// must use SLIDESHOWs.
        /// </summary>
        public DbSet<SLIDESHOW> SLIDESHOWs { get; set; }
        public DbSet<sysdiagram> sysdiagrams { get; set; }
        public DbSet<TINH_THANH> TINH_THANH { get; set; }
        public DbSet<UPLOAD> UPLOADs { get; set; }
    }
}
