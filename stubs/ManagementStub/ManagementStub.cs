// Stand-in for the WMI classes of System.Management (ManagementStub.dll, not the framework's
// assembly). Mono's System.Management throws NotImplementedException, so this assembly gives
// PelvoZo.WindowsForms.Tools the members it calls. It answers "Win32_VideoController" with one
// object per attached screen, its resolution read from System.Windows.Forms.Screen.AllScreens.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace System.Management
{
    public class ManagementScope
    {
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; private set; }
    }

    public class ManagementObjectSearcher
    {
        private readonly ObjectQuery _Query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            _Query = query;
        }

        /// <summary>
        /// Ignores the scope and answers only queries that name Win32_VideoController, from
        /// Screen.AllScreens, and throws for any other query; System.Management runs any WMI query
        /// through the scope.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            if (_Query.QueryString.IndexOf("Win32_VideoController", StringComparison.OrdinalIgnoreCase) < 0)
            {
                throw new NotSupportedException("Only Win32_VideoController is available: " + _Query.QueryString);
            }

            List<ManagementObject> screens = new List<ManagementObject>();
            foreach (Screen screen in Screen.AllScreens)
            {
                ManagementObject obj = new ManagementObject();
                obj.Properties["CurrentHorizontalResolution"] = screen.Bounds.Width;
                obj.Properties["CurrentVerticalResolution"] = screen.Bounds.Height;
                screens.Add(obj);
            }
            return new ManagementObjectCollection(screens);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _Objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _Objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return _Objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }
}
