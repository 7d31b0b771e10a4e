/*
 * An attribute for fields only that carries a description string, empty by default and set by the
 * constructor or the setter.
 */
using System;



namespace AsmUp
{
    [AttributeUsage(AttributeTargets.Field)]
    class FlagDescriptionAttribute : Attribute
    {
        private string _description="";
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        internal FlagDescriptionAttribute(string description)
        {
            _description = description;
        }
    }
}
