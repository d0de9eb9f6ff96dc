/*
 * Static entry points that reach a facade through BaseFactory: one describes a call by assembly
 * GUID, type name, method name and parameters, the others use BaseFactory.GetInstance.
 */
using System;
using System.Data;
using Prisavia.Common.Surface;
using Prisavia.Common.WinUI;

namespace Prisavia.Scs.WinUI
{
    public class FacadeProxy
    {
        private const string AssemblyGuid = "84fed605-4e3b-4627-acc5-9f6dbbe22cfe";
        private const string FacadeName = "Prisavia.Scs.Domain.SmartClientFacade";

        /// <summary>
        /// The given id is passed under the parameter name "SubsysId"; the result is requested as a
        /// DataTable.
        /// </summary>
        public static DataTable GetAllSystems(string sysId)
        {
            PluginCond pc = new PluginCond();
            pc.Guid = AssemblyGuid;
            pc.TypeName = FacadeName;
            pc.MethodName = "GetAllSystems";
            pc.Parameters.Add(new Parameter("SubsysId", sysId));
            return BaseFactory.Invoke<DataTable>(pc);
        }

        public static ICommonFacade Facade
        {
            get { return BaseFactory.GetInstance(); }
        }
        public static DataTable GetSubsystems()
        {
            return BaseFactory.GetInstance().GetAllSubsystems();
        }
    }
}
