namespace ElmeNia.Connectivity.Castor.FiReReport.Sender
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using Nokia.CareSuite.Reporting.FiReReporting;

    /// <summary>
    /// Lets a saved report file name only the types a report is made of; any other type is refused.
    /// </summary>
    internal sealed class ReportSerializationBinder : SerializationBinder
    {
        private static readonly Type[] ReportTypes =
        {
            typeof(FiReReportAndSessionContainer), typeof(Nokia.CareSuite.Reporting.FiReReporting.FiReReport), typeof(FirmwareGrading), typeof(Guid)
        };

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = ReportTypes.FirstOrDefault(t => t.FullName == typeName);
            if (type == null)
            {
                throw new SerializationException("A report file may not hold the type " + typeName);
            }

            return type;
        }
    }
}
