namespace BLL
{
    /// <summary>
    /// 按 Schema 校验一个 XML 文件，由 clsValDtdandSchema 完成。
    /// </summary>
    public class SchemaClass
    {
        /// <summary>
        /// 通过时返回 true；不通过时 info 为校验信息。
        /// </summary>
        public bool CheckArchXMLContent(string xmlPath, string xsdPath, out string info)
        {
            clsValDtdandSchema val = new clsValDtdandSchema("", "");
            val.checkSchemaFile(xmlPath, xsdPath);
            info = val.dtdErr;
            return !val.flagDtd;
        }
    }
}
