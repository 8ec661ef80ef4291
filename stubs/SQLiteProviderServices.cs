// Stand-in for SQL Server's Entity Framework provider: the product page's commands as SQL on SQLite.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Data.SQLite;
using System.Linq;

namespace renvanex
{
    public class SQLiteProviderServices : DbProviderServices
    {
        public static readonly SQLiteProviderServices Instance = new SQLiteProviderServices();

        /// <summary>
        /// Always reports 2008, whereas SqlProviderServices reads the version from the connected
        /// server.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => "2008";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => SqlProviderServices.Instance.GetProviderManifest(manifestToken);

        // Each tree reads one table, so columns go unqualified.
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new SQLiteCommand();
            // Only these node kinds and only equality comparisons are translated, and anything
            // else throws NotSupportedException, while the SQL Server provider translates the full
            // set of command trees.
            string Sql(object node) => node switch
            {
                DbQueryCommandTree query => Sql(query.Query),
                DbInsertCommandTree insert => "INSERT INTO " + Sql(insert.Target)
                    + " (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(clause => Sql(clause.Property)))
                    + ") VALUES (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(clause => Sql(clause.Value)))
                    + "); SELECT " + Sql(insert.Returning) + " FROM " + Sql(insert.Target) + " WHERE rowid = last_insert_rowid()",
                DbUpdateCommandTree update => "UPDATE " + Sql(update.Target) + " SET " + string.Join(", ", update.SetClauses.Select(Sql))
                    + " WHERE " + Sql(update.Predicate),
                DbDeleteCommandTree delete => "DELETE FROM " + Sql(delete.Target) + " WHERE " + Sql(delete.Predicate),
                DbSetClause clause => Sql(clause.Property) + " = " + Sql(clause.Value),
                DbExpressionBinding input => Sql(input.Expression),
                DbProjectExpression project => "SELECT " + Sql(project.Projection) + " FROM " + Sql(project.Input),
                DbFilterExpression filter => "(SELECT * FROM " + Sql(filter.Input) + " WHERE " + Sql(filter.Predicate) + ")",
                DbScanExpression scan => scan.Target.Name,
                DbNewInstanceExpression row => string.Join(", ", row.Arguments.Select(Sql)),
                DbPropertyExpression property => property.Property.Name,
                DbComparisonExpression { ExpressionKind: DbExpressionKind.Equals } equals => Sql(equals.Left) + " = " + Sql(equals.Right),
                DbParameterReferenceExpression parameter => "@" + command.Parameters.AddWithValue(parameter.ParameterName, null).ParameterName,
                DbConstantExpression constant => "@" + command.Parameters.AddWithValue("p" + command.Parameters.Count, constant.Value).ParameterName,
                _ => throw new NotSupportedException(node.ToString())
            };

            command.CommandText = Sql(commandTree);
            return CreateCommandDefinition(command);
        }
    }
}
