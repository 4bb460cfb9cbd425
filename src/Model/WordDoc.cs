using Microsoft.Office.Interop.Word;
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace MedicalReport.Model
{
    class WordDoc
    {
        /// <summary>
        /// Replaces the key throughout the active document's selection range. All matches are
        /// replaced, and the search wraps to cover the whole text.
        /// </summary>
        public void FindAndReplace(Microsoft.Office.Interop.Word.Application doc, object findText, object replaceWithText)
        {
            object matchCase = false;
            object matchWholeWord = true;
            object matchWildCards = false;
            object matchSoundsLike = false;
            object matchAllWordForms = false;
            object forward = true;
            object format = false;
            object matchKashida = false;
            object matchDiacritics = false;
            object matchAlefHamza = false;
            object matchControl = false;
            object wrap = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
            object replace = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;
			bool isFind = true;
            // Long texts are inserted word by word. Each pass puts one word plus the key back in
            // place of the key, and the last word drops the key. For example, "a b c" becomes "a
            // {k}", then "a b {k}", then "a b c".
            if (replaceWithText.ToString().Length > 100)
            {
                var texts = replaceWithText.ToString().Split(' ');
                for (var i = 0; i < texts.Count(); i++)
                {
                    object text = texts[i];
                    if (i != texts.Count() - 1) text = texts[i] + string.Format(" {0}", findText);
                    isFind = doc.Selection.Range.Find.Execute(ref findText, ref matchCase, ref matchWholeWord,
                    ref matchWildCards, ref matchSoundsLike, ref matchAllWordForms, ref forward, ref wrap, ref format, ref text,
                    ref replace, ref matchKashida, ref matchDiacritics, ref matchAlefHamza, ref matchControl);
                }
                return;
            }
            // Repeats until Find reports no match.
            while (isFind)
            {
                isFind = doc.Selection.Range.Find.Execute(ref findText, ref matchCase, ref matchWholeWord,
                    ref matchWildCards, ref matchSoundsLike, ref matchAllWordForms, ref forward, ref wrap, ref format, ref replaceWithText,
                    ref replace, ref matchKashida, ref matchDiacritics, ref matchAlefHamza, ref matchControl);
            }
        }
        /// <summary>
        /// Saves into a Report folder under the current working directory, creating it if needed.
        /// The file name is the current time with dots, slashes and colons turned into underscores.
        /// Two saves within the same second get the same name.
        /// </summary>
        public string SaveAs(Document doc)
        {
            object missing = Missing.Value;
            if (!Directory.Exists(Directory.GetCurrentDirectory() + "\\Report"))
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Report");
            string fullPathToProject = Directory.GetCurrentDirectory() + "\\Report\\" + DateTime.Now.ToString().Replace('.', '_').Replace('/', '_').Replace(':', '_') + ".docx";
            object saveAs = fullPathToProject;
            doc.SaveAs2(ref saveAs, ref missing, ref missing, ref missing, ref missing, ref missing
                , ref missing, ref missing, ref missing, ref missing, ref missing, ref missing
                , ref missing, ref missing, ref missing, ref missing, ref missing);
            return fullPathToProject;
        }
    }
}
