// Stands in for DevExpress v11.1 (DevExpress.Web.Data): the arguments of the grid's row inserting, updating and deleting events.
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DevExpress.Web.Data
{
    public class ASPxDataBaseUpdatingEventArgs : CancelEventArgs
    {
    }

    public class ASPxDataInsertingEventArgs : ASPxDataBaseUpdatingEventArgs
    {
        readonly OrderedDictionary newValues = new OrderedDictionary();
        public OrderedDictionary NewValues { get { return newValues; } }
    }

    public class ASPxDataUpdatingEventArgs : ASPxDataBaseUpdatingEventArgs
    {
        readonly OrderedDictionary keys = new OrderedDictionary();
        readonly OrderedDictionary oldValues = new OrderedDictionary();
        readonly OrderedDictionary newValues = new OrderedDictionary();
        public OrderedDictionary Keys { get { return keys; } }
        public OrderedDictionary OldValues { get { return oldValues; } }
        public OrderedDictionary NewValues { get { return newValues; } }
    }

    public class ASPxDataDeletingEventArgs : ASPxDataBaseUpdatingEventArgs
    {
        readonly OrderedDictionary keys = new OrderedDictionary();
        readonly OrderedDictionary values = new OrderedDictionary();
        public OrderedDictionary Keys { get { return keys; } }
        public OrderedDictionary Values { get { return values; } }
    }

    public delegate void ASPxDataInsertingEventHandler(object sender, ASPxDataInsertingEventArgs e);
    public delegate void ASPxDataUpdatingEventHandler(object sender, ASPxDataUpdatingEventArgs e);
    public delegate void ASPxDataDeletingEventHandler(object sender, ASPxDataDeletingEventArgs e);
}
