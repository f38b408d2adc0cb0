// Plain stand-in for the report viewer control (a renderer, which no registry here serves):
// only the members the program calls. It shows a report's parameters and rows as text, and
// "prints" that text to a file in the folder named by the PrintFolder setting.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// A report embedded in the assembly that names it, its data sources and its parameters.
    /// </summary>
    public class LocalReport
    {
        private string m_ReportEmbeddedResource;
        private Assembly m_Assembly;
        private XDocument m_Definition;

        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; private set; }
        internal List<ReportParameter> Parameters { get; private set; }

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
            Parameters = new List<ReportParameter>();
        }

        /// <summary>
        /// The manifest name of the report, looked up in the assembly that sets it.
        /// </summary>
        public string ReportEmbeddedResource
        {
            get { return m_ReportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                m_ReportEmbeddedResource = value;
                m_Assembly = Assembly.GetCallingAssembly();
                m_Definition = null;
            }
        }

        /// <summary>
        /// Refuses a parameter the report does not declare.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            var declared = Definition().Descendants().Where(e => e.Name.LocalName == "ReportParameter")
                .Select(e => (string)e.Attribute("Name")).ToList();
            foreach (var parameter in parameters)
            {
                if (!declared.Contains(parameter.Name))
                    throw new ArgumentException(String.Format("An attempt was made to set a report parameter '{0}' that is not defined in this report.", parameter.Name));
                Parameters.RemoveAll(p => p.Name == parameter.Name);
                Parameters.Add(parameter);
            }
        }

        public void Refresh()
        {
            m_Definition = null;
        }

        internal XDocument Definition()
        {
            if (m_Definition == null)
            {
                var stream = String.IsNullOrEmpty(m_ReportEmbeddedResource) || m_Assembly == null ? null : m_Assembly.GetManifestResourceStream(m_ReportEmbeddedResource);
                if (stream == null)
                    throw new InvalidOperationException(String.Format("The report definition for report '{0}' has not been specified.", m_ReportEmbeddedResource));
                using (stream)
                    m_Definition = XDocument.Load(stream);
            }
            return m_Definition;
        }
    }
}
