/*
 * Fills Sample.docx through WordDoc.FindAndReplace on a Word Application, saves it with
 * WordDoc.SaveAs and reads back the text of the saved package. xUnit builds a new instance for
 * each test, so every test opens the template afresh.
 */
using MedicalReport.Model;
using Microsoft.Office.Interop.Word;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Xunit;

namespace MedicalReport.Tests
{
    /// <summary>
    /// The report's template, filled and saved through WordDoc as Report does it, with the Word
    /// stand-in.
    /// </summary>
    public class WordDocTests
    {
        private readonly WordDoc _wordDoc = new WordDoc();
        private readonly Application _word = new Application();
        private readonly Document _document;

        public WordDocTests()
        {
            // Sample.docx has to be in the test's output directory.
            object filepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample.docx");
            object missing = Missing.Value;
            // Missing.Value fills every optional argument. The Open shown reads only FileName.
            _document = _word.Documents.Open(ref filepath, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
        }

        [Fact]
        public void Template_HoldsEveryKeyOfTheReport()
        {
            for (int key = 1; key <= 56; key++)
            {
                // The tripled braces give a key such as {7}, which is replaced by [7], so each key
                // stays findable in the saved text.
                _wordDoc.FindAndReplace(_word, $"{{{key}}}", $"[{key}]");
            }

            string text = SaveAndRead();
            for (int key = 1; key <= 56; key++)
            {
                Assert.Contains($"[{key}]", text);
            }
            // No brace in the saved text means that no key outside 1 to 56 remains.
            Assert.DoesNotContain("{", text);
        }

        [Fact]
        public void LongText_ArrivesWholeInPlaceOfItsKey()
        {
            string conclusion = "Эрозии суставных поверхностей ВНЧС. Правосторонняя ротационная диспозиция. Двусторонний синовит ВНЧС. Отек височных мышц.";
            // Keeps the case a long text of over 100 characters.
            Assert.True(conclusion.Length > 100);

            _wordDoc.FindAndReplace(_word, "{53}", conclusion);

            string text = SaveAndRead();
            Assert.Contains(conclusion, text);
            Assert.DoesNotContain("{53}", text);
        }

        /// <summary>
        /// Saves the document through WordDoc and reads back the text of the saved file.
        /// </summary>
        private string SaveAndRead()
        {
            string path = _wordDoc.SaveAs(_document);
            using (ZipArchive package = ZipFile.OpenRead(path))
            using (Stream part = package.GetEntry("word/document.xml").Open())
            {
                // Joins the text of every w:t element, matched by local name, so a value is found
                // even when it spans several runs.
                return string.Concat(XDocument.Load(part).Descendants().Where(x => x.Name.LocalName == "t").Select(x => x.Value));
            }
        }
    }
}
