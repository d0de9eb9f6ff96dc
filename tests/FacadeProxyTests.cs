/*
 * Tests the two tables FacadeProxy returns by their Id column: the subsystems, and the systems of
 * subsystem "02".
 */
using System.Data;
using System.Linq;
using Xunit;

namespace Prisavia.Scs.WinUI.Tests
{
    public class FacadeProxyTests
    {
        private static string[] Ids(DataTable table)
        {
            // Row order matters, since Assert.Equal compares the arrays element by element; the
            // cast throws if an Id cell is not a string.
            return table.Rows.Cast<DataRow>().Select(row => (string)row["Id"]).ToArray();
        }

        [Fact]
        public void GetAllSystemsReturnsOnlyThatSubsystemsSystems()
        {
            Assert.Equal(new[] { "0201", "0202" }, Ids(FacadeProxy.GetAllSystems("02")));
        }

        [Fact]
        public void GetSubsystemsReturnsAllSubsystems()
        {
            Assert.Equal(new[] { "01", "02", "03" }, Ids(FacadeProxy.GetSubsystems()));
        }
    }
}
