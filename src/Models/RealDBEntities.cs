/*
 * Entity Framework Core context that exposes the Admin, User, Property and Report sets and
 * connects to PostgreSQL through Npgsql.
 */
using System.Configuration;
using Microsoft.EntityFrameworkCore;

namespace RealEstate.Models
{
    public class RealDBEntities : DbContext
    {
        public DbSet<Admin> Admins { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Property> Properties { get; set; }
        public DbSet<Report> Reports { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Reads the RealDBEntities connection string from app config; if that entry is
            // missing, the indexer returns null and this line throws.
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["RealDBEntities"].ConnectionString);
        }
    }
}
