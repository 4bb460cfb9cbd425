// Stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word), which is served
// only with Microsoft Office. It holds just the members that MedicalReport calls, in the forms it
// calls them, and does their work on the .docx package itself: Open reads word/document.xml,
// Find.Execute replaces text inside the document's text runs, SaveAs2 writes a copy of the package
// with the changed document.xml. The search options other than the find and replacement texts are
// not read. On a machine with Word the real interop assembly takes its place.
using System.IO;
using System.IO.Compression;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// How a search goes on when it reaches the end of the range.
    /// </summary>
    public enum WdFindWrap
    {
        wdFindContinue = 1
    }

    /// <summary>
    /// How many matches a search replaces.
    /// </summary>
    public enum WdReplace
    {
        wdReplaceAll = 2
    }

    /// <summary>
    /// The Word process: its documents, the active one and the selection in it.
    /// </summary>
    public class Application
    {
        public Application()
        {
            Documents = new Documents(this);
            Selection = new Selection(this);
        }
        public Documents Documents { get; }
        public Selection Selection { get; }
        public bool Visible { get; set; } = true;
        public Document ActiveDocument { get; internal set; }
        /// <summary>
        /// There is no process to end: the open document is dropped.
        /// </summary>
        public void Quit()
        {
            ActiveDocument = null;
        }
    }

    public class Documents
    {
        private readonly Application _application;

        internal Documents(Application application)
        {
            _application = application;
        }

        /// <summary>
        /// Reads the package's document.xml and makes the document the active one.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            _application.ActiveDocument = new Document(_application, FileName.ToString());
            return _application.ActiveDocument;
        }
    }

    public class Document
    {
        private const string _partName = "word/document.xml";
        private readonly Application _application;
        private readonly string _path;

        internal Document(Application application, string path)
        {
            _application = application;
            _path = path;
            using (ZipArchive package = ZipFile.OpenRead(path))
            using (Stream part = package.GetEntry(_partName).Open())
            {
                Content = XDocument.Load(part);
            }
        }

        /// <summary>
        /// The main part of the document, as it stands after the replacements.
        /// </summary>
        internal XDocument Content { get; }

        /// <summary>
        /// Writes a copy of the opened package, with the changed document.xml, to FileName.
        /// </summary>
        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks,
            ref object CompatibilityMode)
        {
            string path = FileName.ToString();
            File.Copy(_path, path, true);
            using (ZipArchive package = ZipFile.Open(path, ZipArchiveMode.Update))
            {
                package.GetEntry(_partName).Delete();
                using (Stream part = package.CreateEntry(_partName).Open())
                {
                    Content.Save(part);
                }
            }
        }

        /// <summary>
        /// Closes the document; what was not saved is dropped.
        /// </summary>
        public void Close(object SaveChanges)
        {
            if (_application.ActiveDocument == this)
                _application.ActiveDocument = null;
        }
    }

    public class Selection
    {
        internal Selection(Application application)
        {
            Range = new Range(application);
        }
        public Range Range { get; }
    }

    public class Range
    {
        internal Range(Application application)
        {
            Find = new Find(application);
        }
        public Find Find { get; }
    }

    public class Find
    {
        private static readonly XNamespace _word = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private readonly Application _application;

        internal Find(Application application)
        {
            _application = application;
        }

        /// <summary>
        /// Replaces every occurrence of FindText in the active document's text runs with ReplaceWith,
        /// and answers whether it found any.
        /// </summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            string find = FindText.ToString();
            bool found = false;
            foreach (XElement text in _application.ActiveDocument.Content.Descendants(_word + "t"))
            {
                if (text.Value.Contains(find))
                {
                    text.Value = text.Value.Replace(find, ReplaceWith.ToString());
                    text.SetAttributeValue(XNamespace.Xml + "space", "preserve");
                    found = true;
                }
            }
            return found;
        }
    }
}
