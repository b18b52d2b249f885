/*
 * Reads a help link declared on a type: GetHelpURL scans the type's attributes, inherited ones
 * included, for a HelpURL and returns its text.
 */
using System;
using System.Reflection;

namespace CORE.Library
{
    public static class AttributeHelper
    {
        public static string GetHelpURL(Type type)
        {
            string url = "";
            // A null type, or a type with no HelpURL, yields the empty string.
            if(null != type)
            {
                var customAttributes = Attribute.GetCustomAttributes(type);
                foreach(var att in customAttributes)
                {
                    if(att is HelpURL)
                    {
                        url = (att as HelpURL).URL;
                    }
                }
            }
            return url;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class HelpURL : Attribute
    {
        public readonly string URL;

        public HelpURL(string helpURL)
        {
            URL = helpURL;
        }
    }
}
