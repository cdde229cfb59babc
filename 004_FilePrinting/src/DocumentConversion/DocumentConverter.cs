using System;
using System.IO;
using System.Media;
using System.Xml.Serialization;
using Entities;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace DocumentConversion
{
    /// <summary>
    /// Turns the files the program takes (PDF, images, text, saved jobs) into what it prints.
    /// Word, PowerPoint and Publisher files need Microsoft Office, which is not part of this
    /// program: their conversions are a plain stand-in that says so.
    /// </summary>
    internal static class DocumentConverter
    {
        /// <summary>The job saved in the file (CommonMethods.Serialize of a JobEn).</summary>
        internal static object ReadJob(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                JobEn job = (JobEn)new XmlSerializer(typeof(JobEn)).Deserialize(stream);
                job.XmlFile = path;
                return job;
            }
        }

        /// <summary>True when the PDF cannot be opened without a password.</summary>
        internal static bool IsPDFPasswordProtected(string path)
        {
            try
            {
                PdfReader reader = new PdfReader(path);
                reader.Close();
                return false;
            }
            catch (BadPasswordException)
            {
                return true;
            }
        }

        /// <summary>
        /// Writes the PDF without its protection, opening it with the password (null for none);
        /// with flattenForms, the form fields become plain page content.
        /// </summary>
        internal static void UnlockPDF(string source, string target, bool flattenForms, byte[] password)
        {
            PdfReader reader = password == null ? new PdfReader(source) : new PdfReader(source, password);
            using (FileStream output = new FileStream(target, FileMode.Create, FileAccess.Write))
            {
                PdfStamper stamper = new PdfStamper(reader, output);
                stamper.FormFlattening = flattenForms;
                stamper.Close();
            }
            reader.Close();
        }

        /// <summary>
        /// One A4 page holding the image, its orientation following the image's; with fitToPage
        /// the image is scaled to the page inside the margins, else it keeps its size unless it
        /// is larger than the page.
        /// </summary>
        internal static void ImageToPdf(string source, string target, bool fitToPage)
        {
            Image image = Image.GetInstance(source);
            Rectangle pageSize = image.Width > image.Height ? PageSize.A4.Rotate() : PageSize.A4;
            Document document = new Document(pageSize, 20, 20, 20, 20);
            using (FileStream output = new FileStream(target, FileMode.Create, FileAccess.Write))
            {
                PdfWriter.GetInstance(document, output);
                document.Open();
                float width = pageSize.Width - 40, height = pageSize.Height - 40;
                if (fitToPage || image.Width > width || image.Height > height)
                    image.ScaleToFit(width, height);
                image.Alignment = Element.ALIGN_CENTER;
                document.Add(image);
                document.Close();
            }
        }

        /// <summary>The text file's lines on A4 pages in a fixed-width font.</summary>
        internal static void TextFileToPdf(object source, object target)
        {
            Document document = new Document(PageSize.A4);
            using (FileStream output = new FileStream((string)target, FileMode.Create, FileAccess.Write))
            {
                PdfWriter.GetInstance(document, output);
                document.Open();
                Font font = FontFactory.GetFont(FontFactory.COURIER, 10);
                foreach (string line in File.ReadAllLines((string)source))
                    document.Add(new Paragraph(line.Length == 0 ? " " : line, font));
                document.Close();
            }
        }

        /// <summary>Stand-in: converting a Word document needs Microsoft Office.</summary>
        internal static void WordToPDF(object source, object target)
        {
            throw new NotSupportedException("Converting a Word document to PDF needs Microsoft Office: " + source);
        }

        /// <summary>Stand-in: converting a PowerPoint presentation needs Microsoft Office.</summary>
        internal static void PowerPointToPDF(object source, object target)
        {
            throw new NotSupportedException("Converting a PowerPoint presentation to PDF needs Microsoft Office: " + source);
        }

        /// <summary>Stand-in: converting a Publisher document needs Microsoft Office.</summary>
        internal static void PublisherToPDF(string source, string target)
        {
            throw new NotSupportedException("Converting a Publisher document to PDF needs Microsoft Office: " + source);
        }

        /// <summary>Plays the sound, or the system's exclamation where there is none.</summary>
        internal static void PlaySound(SoundPlayer player)
        {
            try
            {
                if (player == null)
                    SystemSounds.Exclamation.Play();
                else
                    player.Play();
            }
            catch (Exception)
            {
                // No sound device: the program goes on silently.
            }
        }
    }
}
