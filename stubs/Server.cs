// Stand-in for the application server's facades, in process: they answer from the DataSet in
// SmartClient.xml, which the build copies next to every program.
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using Prisavia.Common.Surface;

[assembly: Guid("84fed605-4e3b-4627-acc5-9f6dbbe22cfe")]

namespace Prisavia.Scs.Domain
{
    public class SmartClientFacade
    {
        /// <summary>
        /// The systems whose SubsysId equals the argument, in a table with the systems' columns.
        /// </summary>
        public DataTable GetAllSystems(string SubsysId)
        {
            DataTable systems = CommonFacade.ReadData().Tables["System"];
            DataTable result = systems.Clone();
            foreach (DataRow row in systems.Rows)
            {
                if (Equals(row["SubsysId"], SubsysId))
                {
                    result.ImportRow(row);
                }
            }
            return result;
        }
    }

    internal class CommonFacade : ICommonFacade
    {
        internal static DataSet ReadData()
        {
            DataSet data = new DataSet();
            data.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartClient.xml"));
            return data;
        }

        public DataTable GetAllSubsystems()
        {
            return ReadData().Tables["Subsystem"];
        }
    }
}
