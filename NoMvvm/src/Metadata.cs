/*
 * Attribute forms of the container helpers: a marked class is exported under its name plus the
 * same suffix, so attributed classes and registered delegates share contract names.
 */
using System;
using System.ComponentModel.Composition;

namespace NoMvvm
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ViewModelAttribute : ExportAttribute
    {
        public ViewModelAttribute(string name)
            : base(name + Constants.ViewModel)
        { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ViewAttribute : ExportAttribute
    {
        public ViewAttribute(string name)
            : base(name + Constants.View)
        { }
    }

    /// <summary>
    /// Each suffix differs, so a view and a view model with the same name get separate contracts.
    /// </summary>
    static class Constants
    {
        public const string View = "__View__";
        public const string ViewModel = "__ViewModel__";
    }
}
