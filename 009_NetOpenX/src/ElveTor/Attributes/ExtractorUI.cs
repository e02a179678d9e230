/*
 * Class-only attribute; creating an instance writes Ok to the console.
 */
using System;

namespace ElveTor.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    class ExtractorUI : Attribute
    {
        public ExtractorUI()
        {
            Console.Write("Ok");
        }
    }
}
