using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    partial class AddConfirmedDocumentStatus
    {
        /// <summary>
        /// Only the tables that CreatePackSpecOperationType's Down rebuilds on SQLite, as they stand after
        /// this step.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            foreach (var table in new[] { "WorkstationInventory", "CellTimingLearningLog" })
            {
                modelBuilder.Entity(table, b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("INTEGER");
                    b.HasKey("Id");
                    b.ToTable(table);
                });
            }
        }
    }
}
