using System;

namespace Bralerio.Shared.DataAccess
{
    /// <summary>
    /// A named value that a caller hands to the data-access layer.
    /// </summary>
    public class DBParameter
    {
        private String name = null;
        private Object value = null;

        public DBParameter(String name, Object value)
        {
            this.name = name;
            this.value = value;
        }

        public String Name
        {
            get { return name; }
        }

        public Object Value
        {
            get { return value; }
        }
    }
}
