// Stand-in for the maker's Alpha.Util.Crud namespace: the dialog contract the forms share.
using System.Collections.Generic;

namespace Alpha.Util.Crud
{
    /// <summary>The modes a parent opens a form in.</summary>
    public enum CRUD
    {
        INSERT, UPDATE, DELETE, REMOVE, LOAD, SELECT, LIST, GASTOS, CREATE, CREATE_FROM,
        Insert, Update, Delete, Select
    }

    [System.Flags]
    public enum eToolBar
    {
    }

    /// <summary>Named values a parent hands to the form it opens.</summary>
    public class Parameters
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void addParam(string name, object value) { _values[name] = value; }
        public bool exists(string name) { return _values.ContainsKey(name); }
        public object getObject(string name) { return _values[name]; }
    }

    /// <summary>What a form offers to the forms it opens and to the one that opened it.</summary>
    public interface IParameters
    {
        void setSelectedObject(object value);
        object getSelectedObject();
        void setParameters(Parameters value);
        Parameters getParameters();
        void setParent(IParameters parent, CRUD paramMode);
        IParameters getParent();
        bool isCancel();
        void cancel(bool value);
    }
}
