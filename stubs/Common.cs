// Stand-in for the common framework (Prisavia.Common.Surface and Prisavia.Common.WinUI), which no
// package registry serves: only the members that the library calls. BaseFactory makes its calls
// to the application server in process, on the stand-in server of Server.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using Prisavia.Common.Surface;
using Prisavia.Scs.Domain;

namespace Prisavia.Common.Surface
{
    /// <summary>
    /// One named argument of a plugin call.
    /// </summary>
    public class Parameter
    {
        public Parameter(string name, object value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }

    /// <summary>
    /// Names a server method: the GUID of its assembly, its type, its name and its arguments.
    /// </summary>
    public class PluginCond
    {
        public string Guid { get; set; }

        public string TypeName { get; set; }

        public string MethodName { get; set; }

        public List<Parameter> Parameters { get; } = new List<Parameter>();
    }

    /// <summary>
    /// The application server's common facade.
    /// </summary>
    public interface ICommonFacade
    {
        DataTable GetAllSubsystems();
    }
}

namespace Prisavia.Common.WinUI
{
    public static class BaseFactory
    {
        /// <summary>
        /// Calls pc.MethodName of a new pc.TypeName from the loaded assembly whose Guid attribute is
        /// pc.Guid, giving each parameter of the method the Parameter of the same name.
        /// </summary>
        public static T Invoke<T>(PluginCond pc)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                GuidAttribute guid = (GuidAttribute)Attribute.GetCustomAttribute(assembly, typeof(GuidAttribute));
                if (guid == null || !string.Equals(guid.Value, pc.Guid, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                Type type = assembly.GetType(pc.TypeName, true);
                MethodInfo method = type.GetMethod(pc.MethodName);
                ParameterInfo[] parameters = method.GetParameters();
                object[] args = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    args[i] = pc.Parameters.Find(p => p.Name == parameters[i].Name).Value;
                }
                return (T)method.Invoke(Activator.CreateInstance(type), args);
            }
            throw new InvalidOperationException("No loaded assembly has the GUID " + pc.Guid + ".");
        }

        public static ICommonFacade GetInstance()
        {
            return new CommonFacade();
        }
    }
}
