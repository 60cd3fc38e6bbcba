using System;

namespace JalnoTra.DigitalDocumentCreation.WordDocument
{
   //Represents the output accuracy of the document during Save function.
   [Serializable()]
      public class DocOutputAccuracy
   {
      //Default  value is optimized for ease of editing.
      public DocOutputAccuracy()
      {
         OutputMode = OptimizationMode.EaseOfEditing;
         IsReadOnly = false;
      }

      //(optional) Representing the mode of the optimization in the generated document.
      private OptimizationMode m_OutputMode;
      public OptimizationMode OutputMode
      {
         get
         {
            return m_OutputMode;
         }
         set
         {
            // Once IsReadOnly is set, writes are dropped silently rather than throwing.
            if(!IsReadOnly)
            {
            m_OutputMode = value;
            }
         }
      }
      /// <summary>
      /// Being internal, only code in this assembly can lock the mode.
      /// </summary>
      internal bool IsReadOnly;
   }
}
