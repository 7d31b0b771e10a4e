/*
 * Attribute for enum fields that holds a description string. The constructor sets it, and the
 * Decription property can read or replace it.
 */
using System;

namespace AsmUp 
{
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : System.Attribute
    {

        //create field
        private string _decription;

        public string Decription
        {
            //create properities
            get { return _decription; }
            set { _decription = value; }
        }

        public EnumDescriptionAttribute(string description)
        {
            _decription = description;
        }

    }
}
