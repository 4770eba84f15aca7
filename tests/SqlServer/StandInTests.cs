using System.Data.SqlClient;
using Tests.Fixture;
using Xunit;

namespace Tests.SqlServer
{
    public class StandInTests
    {
        [Fact]
        public void Connects()
        {
            using (var c = new SqlConnection(TestDatabase.ConnectionString))
            {
                c.Open();
                Assert.Equal(1, new SqlCommand("select 1", c).ExecuteScalar());
            }
        }
    }
}
