/*
 * Pairs a property name with a loose value so that Validator can check that value against the
 * constraints registered for the named member of a type, without needing a whole entity instance.
 */
using System.Linq.Expressions;
using ClassExtensionProject;

namespace AsystentBazaDanych.Validation
{
    public class ValidationParameter
    {
        private string propertyName;
        public string PropertyName
        {
            get { return this.propertyName; }
            set { this.propertyName = value; }
        }

        private object propertyValue;
        public object PropertyValue
        {
            get { return this.propertyValue; }
            set { this.propertyValue = value; }
        }

        public ValidationParameter(string propertyName, object propertyValue)
        {
            this.PropertyName = propertyName;
            this.PropertyValue = propertyValue;
        }
    }
}
