using System.IO;
using Utility;
using Xunit;

namespace Tests.Utility
{
    public class PDFViewerTests
    {
        const string Body = "%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>>endobj\n"
            + "3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]>>endobj\nxref\n0 4\ntrailer<</Size 4/Root 1 0 R";

        // The packing window refuses a case while CheckPdfFile lists any problem for one of its PDFs,
        // and the main window checks an absent file at every start.
        [Fact]
        public void CheckPdfFileListsTheProblemsOfEachFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string good = Path.Combine(dir, "good.pdf"), cut = Path.Combine(dir, "cut.pdf"), locked = Path.Combine(dir, "locked.pdf"), doc = Path.Combine(dir, "a.pdf");
                File.WriteAllText(good, Body + ">>\nstartxref\n0\n%%EOF\n");
                File.WriteAllText(cut, Body + new string(' ', 2000));
                File.WriteAllText(locked, Body + "/Encrypt 5 0 R>>\nstartxref\n0\n%%EOF\n");
                File.WriteAllText(doc, "PK\u0003\u0004 a zipped .docx renamed");

                Assert.Empty(PDFViewer.CheckPdfFile(good));
                Assert.Equal(new[] { "PDF文件不完整" }, PDFViewer.CheckPdfFile(cut));
                Assert.Equal(new[] { "PDF文件已加密" }, PDFViewer.CheckPdfFile(locked));
                Assert.Equal(new[] { "不是PDF文件" }, PDFViewer.CheckPdfFile(doc));
                Assert.Equal(new[] { "PDF文件不存在" }, PDFViewer.CheckPdfFile(Path.Combine(dir, "absent.pdf")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
