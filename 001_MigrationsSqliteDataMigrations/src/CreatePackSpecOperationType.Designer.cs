using System;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    partial class CreatePackSpecOperationType
    {
        /// <summary>
        /// Only what EF Core needs from this step's model: the mapping table, whose seed is inserted
        /// without column types, and EggGraders, which AddNumTracksAndNumLanesToEggGrader's Down rebuilds
        /// on SQLite.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity("PackSpecValueOperativeMapping", b =>
            {
                b.Property<long>("Id").ValueGeneratedOnAdd().HasColumnType("INTEGER");
                b.Property<string>("PackSpecType").IsRequired().HasColumnType("nvarchar(256)");
                b.Property<string>("PackSpecValue").IsRequired().HasColumnType("nvarchar(256)");
                b.Property<string>("OperationType").IsRequired().HasColumnType("nvarchar(256)");
                b.Property<bool>("IsActive").HasColumnType("bit");
                b.Property<DateTime>("CreatedAt").HasColumnType("datetime2");
                b.Property<string>("CreatedBy").HasColumnType("nvarchar");
                b.Property<DateTime?>("LastModifiedAt").HasColumnType("datetime2");
                b.Property<string>("LastModifiedBy").HasColumnType("nvarchar");
                b.HasKey("Id");
                b.ToTable("PackSpecValueOperativeMappings");
            });

            modelBuilder.Entity("EggGrader", b =>
            {
                b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("INTEGER");
                b.HasKey("Id");
                b.ToTable("EggGraders");
            });
        }
    }
}
