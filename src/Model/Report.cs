/*
 * Fills a Word report template from a Diagnostics object and saves the result as a new file. Save
 * first checks the registry for a Word install and returns null after showing a message if none is
 * found. Otherwise it starts a hidden Word instance, opens Sample.docx from the application
 * folder, and uses FindAndReplace from WordDoc to swap each brace-numbered key for text from the
 * model, mostly lowercased. The filled copy is written by SaveAs, and its path is returned. Word
 * is shut down on every path after it starts, and any failure is rethrown with an added note.
 */
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using System;
using System.IO;
using System.Reflection;

namespace MedicalReport.Model
{
    class Report : WordDoc
    {
        /// <summary>
        /// The Word application object, not a document. Each Save call creates a new one and quits
        /// it before returning.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application wordDoc;
        public string Save(Diagnostics diagnostics)
        {
            string registryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Winword.exe";
            // OpenSubKey returns null when the App Paths entry is absent. The entry's default
            // value, read with GetValue(null), is expected to hold the Word path, so an absent key
            // or an empty value is treated as no Word.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKey))
            {
                if (key == null || string.IsNullOrEmpty(key.GetValue(null) as string))
                {
                    System.Windows.MessageBox.Show("Microsoft Word не установлен. Формирование документа невозможно");
                    // The caller gets null only on this path, before Word is started. Every other
                    // outcome returns a path or throws.
                    return null;
                }
            }
            // Word is started before the try block, so if this constructor throws, the finally
            // block does not run and there is no instance to quit.
            wordDoc = new Microsoft.Office.Interop.Word.Application();
            // The template is looked up next to the executable, while SaveAs writes under the
            // current working directory, so the two locations can differ.
            object filepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sample.docx");
            // Missing.Value fills each optional COM parameter that Word's methods take by
            // reference.
            object missing = Missing.Value;
            Document doc = null;
            try
            {
                // The template is only opened here. The filled result is written to a new path by
                // SaveAs, so the template file on disk is not saved over.
                doc = wordDoc.Documents.Open(ref filepath, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
                wordDoc.Visible = false;
                // Each key in the template is a number in braces. Most values are lowercased so
                // they read as part of a sentence that the template already starts.
                FindAndReplace(wordDoc, "{1}", diagnostics.GeneralCharacteristics.ArticularSockets.ToString().ToLower());
                FindAndReplace(wordDoc, "{2}", diagnostics.GeneralCharacteristics.Heads.ToString().ToLower());
                FindAndReplace(wordDoc, "{3}", diagnostics.GeneralCharacteristics.HeadsShape.ToString().ToLower());
                FindAndReplace(wordDoc, "{4}", diagnostics.GeneralCharacteristics.TemporalBones.ToString().ToLower());
                FindAndReplace(wordDoc, "{5}", diagnostics.GeneralCharacteristics.HeadConvergencePoint.SelectedValue.ToLower());
                FindAndReplace(wordDoc, "{47}", diagnostics.GeneralCharacteristics.WhenOpeningYourMouth.SelectedValue.ToLower());
                FindAndReplace(wordDoc, "{6}", diagnostics.GeneralCharacteristics.BonnevilleCornerRight.ToString().ToLower());
                FindAndReplace(wordDoc, "{7}", diagnostics.GeneralCharacteristics.BonnevilleCornerLeft.ToString().ToLower());
                FindAndReplace(wordDoc, "{8}", diagnostics.GeneralCharacteristics.AngleSagittalArticularPathRight.ToString().ToLower());
                FindAndReplace(wordDoc, "{9}", diagnostics.GeneralCharacteristics.AngleSagittalArticularPathLeft.ToString().ToLower());
                FindAndReplace(wordDoc, "{10}", diagnostics.GeneralCharacteristics.RetrolingualSpace.ToString().ToLower());
                FindAndReplace(wordDoc, "{11}", diagnostics.GeneralCharacteristics.RetrouvularSpaceSupinePosition.ToString().ToLower());
                FindAndReplace(wordDoc, "{12}", diagnostics.GeneralCharacteristics.CraniovertebralJunction.ToString().ToLower());
                FindAndReplace(wordDoc, "{13}", diagnostics.GeneralCharacteristics.DistanceOdontoidProcessRight.ToString().ToLower());
                FindAndReplace(wordDoc, "{14}", diagnostics.GeneralCharacteristics.DistanceOdontoidProcessLeft.ToString().ToLower());
                FindAndReplace(wordDoc, "{15}", "отек " + diagnostics.GeneralCharacteristics.MuscleSwellingCheck.GetLong().ToLower());
                FindAndReplace(wordDoc, "{16}", diagnostics.GeneralCharacteristics.Effusion.SelectedValue.ToLower());
                // Only when the second Ligaments option is chosen is the free text appended after
                // a period, with its first letter capitalised. For example, AddText "abc def"
                // becomes "Abc def". The {17} value is not lowercased.
                if (diagnostics.GeneralCharacteristics.Ligaments.SelectedValue == diagnostics.GeneralCharacteristics.Ligaments.Data[1])
                {
                    string ligamentose = diagnostics.GeneralCharacteristics.Ligaments.AddText.ToLower();
                    // This skips the capitalisation for empty text, where Substring(0, 1) would
                    // throw.
                    if(ligamentose.Length > 0)
                        ligamentose = ligamentose.Substring(0, 1).ToUpper() + ligamentose.Substring(1, ligamentose.Length - 1);
                    FindAndReplace(wordDoc, "{17}", diagnostics.GeneralCharacteristics.Ligaments.SelectedValue + ". " + ligamentose);
                }
                else FindAndReplace(wordDoc, "{17}", diagnostics.GeneralCharacteristics.Ligaments.SelectedValue);
                FindAndReplace(wordDoc, "{18}", diagnostics.GeneralCharacteristics.BilaminarZone.ToString().ToLower());
                FindAndReplace(wordDoc, "{19}", diagnostics.MorphologyCondyleHeads.Right.ToString().ToLower());
                FindAndReplace(wordDoc, "{20}", diagnostics.MorphologyCondyleHeads.Left.ToString().ToLower());
                FindAndReplace(wordDoc, "{21}", diagnostics.JointSpaceWidth.Right.Upper.ToString().ToLower());
                FindAndReplace(wordDoc, "{22}", diagnostics.JointSpaceWidth.Right.Front.ToString().ToLower());
                FindAndReplace(wordDoc, "{23}", diagnostics.JointSpaceWidth.Right.Retrocondylar.ToString().ToLower());
                FindAndReplace(wordDoc, "{24}", diagnostics.JointSpaceWidth.RightPlane.External.ToString().ToLower());
                FindAndReplace(wordDoc, "{25}", diagnostics.JointSpaceWidth.RightPlane.Central.ToString().ToLower());
                FindAndReplace(wordDoc, "{26}", diagnostics.JointSpaceWidth.RightPlane.Internal.ToString().ToLower());
                FindAndReplace(wordDoc, "{27}", diagnostics.JointSpaceWidth.Left.Upper.ToString().ToLower());
                FindAndReplace(wordDoc, "{28}", diagnostics.JointSpaceWidth.Left.Front.ToString().ToLower());
                FindAndReplace(wordDoc, "{29}", diagnostics.JointSpaceWidth.Left.Retrocondylar.ToString().ToLower());
                FindAndReplace(wordDoc, "{30}", diagnostics.JointSpaceWidth.LeftPlane.Internal.ToString().ToLower());
                FindAndReplace(wordDoc, "{31}", diagnostics.JointSpaceWidth.LeftPlane.Central.ToString().ToLower());
                FindAndReplace(wordDoc, "{32}", diagnostics.JointSpaceWidth.LeftPlane.External.ToString().ToLower());
                // GetDiagnosis returns "" for a selection it does not recognise, and the key is
                // then replaced with nothing.
                FindAndReplace(wordDoc, "{33}", diagnostics.DiscPosition.RightClock.GetDiagnosis());
                // Gives the sorted hours with dashes, for example "10-11".
                FindAndReplace(wordDoc, "{34}", diagnostics.DiscPosition.RightClock.ToString().ToLower());
                FindAndReplace(wordDoc, "{35}", diagnostics.DiscPosition.RightPosition.SelectedValue.ToLower());
                FindAndReplace(wordDoc, "{36}", diagnostics.DiscPosition.GetDiskHaveRight.ToLower());
                FindAndReplace(wordDoc, "{37}", diagnostics.DiscPosition.MouthCloseRight.ToString().ToLower());
                FindAndReplace(wordDoc, "{48}", diagnostics.DiscPosition.HeadCondylarProcessRight.ToString().ToLower());
                // The phrase is appended and then any doubled copy is collapsed, so the text
                // carries the phrase exactly once whether or not ToString already ended with it.
                // The left side at {45} gets the plain ToString.
                FindAndReplace(wordDoc, "{38}", (diagnostics.DiscPosition.MouthOpenDiskRight.ToString().ToLower() + " суставные поверхности").Replace("суставные поверхности суставные поверхности", "суставные поверхности"));
                FindAndReplace(wordDoc, "{39}", diagnostics.DiscPosition.MouthOpenRight.ToString().ToLower());
                FindAndReplace(wordDoc, "{40}", diagnostics.DiscPosition.LeftClock.GetDiagnosis());
                FindAndReplace(wordDoc, "{41}", diagnostics.DiscPosition.LeftClock.ToString().ToLower());
                FindAndReplace(wordDoc, "{42}", diagnostics.DiscPosition.LeftPosition.SelectedValue.ToLower());
                FindAndReplace(wordDoc, "{43}", diagnostics.DiscPosition.GetDiskHaveLeft.ToLower());
                FindAndReplace(wordDoc, "{44}", diagnostics.DiscPosition.MouthCloseLeft.ToString().ToLower());
                FindAndReplace(wordDoc, "{49}", diagnostics.DiscPosition.HeadCondylarProcessLeft.ToString().ToLower());
                FindAndReplace(wordDoc, "{45}", diagnostics.DiscPosition.MouthOpenDiskLeft.ToString().ToLower());
                FindAndReplace(wordDoc, "{46}", diagnostics.DiscPosition.MouthOpenLeft.ToString().ToLower());
                FindAndReplace(wordDoc, "{46}", diagnostics.DiscPosition.MouthOpenLeft.ToString().ToLower());
                // A non-empty scan-level note goes on a new line after a fixed label. An empty one
                // removes the key, so the template line disappears.
                if (diagnostics.GeneralCharacteristics.AtScanLevel != "")
                    FindAndReplace(wordDoc, "{50}", "\nНа уровне сканирования: " + diagnostics.GeneralCharacteristics.AtScanLevel.ToLower() + ". ");
                else FindAndReplace(wordDoc, "{50}", "");
                // When VolumetricFormations is true, a fixed sentence on a new line fills {54}.
                // Otherwise the key is removed.
                if (diagnostics.GeneralCharacteristics.VolumetricFormations)
                    FindAndReplace(wordDoc, "{54}", "\nОбъемных образований в области мостомозжечковых углов не визуализируется. ");
                else FindAndReplace(wordDoc, "{54}", "");
                FindAndReplace(wordDoc, "{54}", diagnostics.GeneralCharacteristics.AtScanLevel.ToLower());
                // The overall and per-side conclusions from the Diagnostics object are inserted
                // with their case unchanged.
                FindAndReplace(wordDoc, "{53}", diagnostics.GetDiagnosis());
                FindAndReplace(wordDoc, "{51}", diagnostics.GetDiagnosisRight());
                FindAndReplace(wordDoc, "{52}", diagnostics.GetDiagnosisLeft());
                // The thickening numbers are passed as boxed doubles rather than strings.
                // FindAndReplace calls ToString on them only to check their length.
                FindAndReplace(wordDoc, "{55}", diagnostics.DiscPosition.ThickeningRight);
                FindAndReplace(wordDoc, "{56}", diagnostics.DiscPosition.ThickeningLeft);
                // SaveAs writes the filled copy into the Report folder and returns its full path,
                // which becomes Save's result.
                return SaveAs(doc);
            }
            catch (Exception ex)
            {
                // Any failure from opening through saving surfaces as a new Exception. Its message
                // is the original message plus a note that the document could not be formed.
                throw new Exception(ex.Message + "\nНе удалось сформировать документ");
            }
            finally
            {
                // Runs after a successful return as well as after a failure. It closes the saved
                // copy, if the template was opened, without saving again and quits the Word process
                // started above.
                if (doc != null) wordDoc.ActiveDocument.Close(false);
                wordDoc.Quit();
            }
        }
    }
}
