using System;
using System.Collections;
using System.Collections.Generic;

namespace Bralerio.Shared.DataAccess
{
    /// <summary>
    /// The caller's parameters, kept in the order they were added. Items are read by position
    /// or by name.
    /// </summary>
    public class DBParameters : IEnumerable
    {
        private List<DBParameter> items = new List<DBParameter>();

        public void Add(String name, Object value)
        {
            items.Add(new DBParameter(name, value));
        }

        public Int32 Count
        {
            get { return items.Count; }
        }

        public DBParameter Item(Int32 index)
        {
            return items[index];
        }

        /// <summary>
        /// Returns the item of that name, or null when there is none.
        /// </summary>
        public DBParameter Item(String name)
        {
            foreach (DBParameter item in items)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
