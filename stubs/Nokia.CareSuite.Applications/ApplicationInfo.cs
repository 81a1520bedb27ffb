// Stand-in for Nokia.CareSuite.Applications: facts about the host application, read from its assembly.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Nokia.CareSuite.Applications
{
    public interface IApplicationInfo
    {
        string ApplicationId { get; }

        Version ApplicationVersion { get; }
    }

    public sealed class ApplicationInfo : IApplicationInfo
    {
        private ApplicationInfo(Assembly assembly)
        {
            AssemblyName name = assembly.GetName();
            var title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
            var guid = (GuidAttribute)Attribute.GetCustomAttribute(assembly, typeof(GuidAttribute));
            ApplicationDisplayName = title != null && title.Title.Length > 0 ? title.Title : name.Name;
            ApplicationId = guid != null ? guid.Value : name.Name;
            ApplicationVersion = name.Version;
            ApplicationAssemblyFilePath = assembly.Location;
        }

        public string ApplicationDisplayName { get; private set; }

        public string ApplicationId { get; private set; }

        public Version ApplicationVersion { get; private set; }

        public string ApplicationAssemblyFilePath { get; private set; }

        public static ApplicationInfo FromAssembly(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }

            return new ApplicationInfo(assembly);
        }
    }
}
