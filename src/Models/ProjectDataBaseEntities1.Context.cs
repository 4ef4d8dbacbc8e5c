namespace FinalProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class ProjectDataBaseEntities1 : DbContext
    {
        /// <summary>
        /// Reads the connection string named ProjectDataBaseEntities1 from configuration.
        /// </summary>
        public ProjectDataBaseEntities1()
            : base("name=ProjectDataBaseEntities1")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here means the model is never built from these classes in code; it must
            // come from the mapping the connection string names.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Add> Adds { get; set; }
        public DbSet<UserInfo> UserInfoes { get; set; }
        public DbSet<Catagory> Catagories { get; set; }
    }
}
