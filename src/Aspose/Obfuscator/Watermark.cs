using System;

namespace Aspose.Obfuscator
{
    public class Watermark : Attribute
    {
        private string smk;
        public Watermark(string wtr)
        {
            smk = wtr;
        }

        public virtual string a
        {
            get
            {
                return smk;
            }
            set
            {
                smk = value;
            }
        }
    }

}
