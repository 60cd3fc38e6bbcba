/*
 * Defines an attribute that keeps one string, set by the constructor and read or replaced through
 * the virtual property a.
 */
using System;

namespace Aspose.Obfuscator
{
    public class Watermark : Attribute
    {
        private string text;
        public Watermark(string text)
        {
            this.text = text;
        }

        public virtual string a
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
    }

}
