// Stand-in for xmlTran.WordXMLClass, the library that converts a Word document into the form
// XML by driving Microsoft Word. Word is not here, so the conversion cannot run: it fails at
// its first step, starting Word, and the callers show the message (the INV dialog stays open;
// the PCT dialog imports the original .doc instead).
namespace xmlTran
{
    public class WordXMLClass
    {
        public void Word2Xml(ref string path, ref string bgdm)
        {
            new Microsoft.Office.Interop.Word.ApplicationClass();
        }
    }
}
