/*
 * Builds form XML in two steps. DataToXml walks a compiled schema and creates an empty element
 * tree. getXml then fills named elements under the root with wizard data. Existing elements are
 * reused and missing ones are created at the end of their parent. Recursive schema types are cut
 * off per branch by a list of ancestor elements.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using DAL;
using Model;

namespace BLL
{
    /// <summary>
    /// 向导的数据：国家地区、省市、申请人类型的查询由 DAL.clsSqlGuidemodel 完成；另按 Schema 生成空白
    /// 表格 XML，并把向导中填写的数据写入表格 XML。
    /// </summary>
    public class clsGuideModel : clsSqlGuidemodel
    {
        /// <summary>
        /// 按 Schema 中第一个全局元素生成只有元素、没有内容的 XML 文档，其下按 Schema 的顺序各有一个必需的子元素。
        /// </summary>
        public static XmlDocument DataToXml(string xsdPath)
        {
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            // The schema is added with an empty target namespace. Compile must run before the
            // walk, because it fills ElementSchemaType, which CreateElement reads; without it no
            // child elements would be generated.
            XmlSchema schema = schemaSet.Add("", xsdPath);
            schemaSet.Compile();
            XmlDocument doc = new XmlDocument();
            // Only the first top-level element becomes the document root; other global elements
            // and non-element items are skipped.
            foreach (XmlSchemaObject item in schema.Items)
            {
                XmlSchemaElement el = item as XmlSchemaElement;
                if (el == null) continue;
                doc.AppendChild(CreateElement(doc, el, new List<XmlSchemaElement>()));
                break;
            }
            return doc;
        }

        private static XmlElement CreateElement(XmlDocument doc, XmlSchemaElement el, List<XmlSchemaElement> parents)
        {
            // Uses the local name only, so the generated elements carry no namespace.
            XmlElement elem = doc.CreateElement(el.QualifiedName.Name);
            // Simple-typed elements are not complex types, so they stay as empty leaves.
            XmlSchemaComplexType type = el.ElementSchemaType as XmlSchemaComplexType;
            // A type that contains itself is created only once on each branch.
            if (type != null && !parents.Contains(el))
            {
                // parents acts as the stack of ancestors on the current branch. Removing the
                // element afterwards lets siblings use the same element again. For example, if A
                // contains B and B contains A, the inner A is created empty.
                parents.Add(el);
                AddParticle(doc, elem, type.ContentTypeParticle, parents);
                parents.Remove(el);
            }
            return elem;
        }

        private static void AddParticle(XmlDocument doc, XmlElement parent, XmlSchemaParticle particle, List<XmlSchemaElement> parents)
        {
            // Optional parts are left out; the wizard adds the repeated ones it fills.
            if (particle.MinOccurs == 0)
                return;
            // A particle that is neither an element nor a group, such as a wildcard or a group
            // reference, adds nothing.
            if (particle is XmlSchemaElement)
            {
                parent.AppendChild(CreateElement(doc, (XmlSchemaElement)particle, parents));
            }
            else if (particle is XmlSchemaGroupBase)
            {
                // Sequence, choice and all are all XmlSchemaGroupBase, so every required item of a
                // choice is added as well.
                foreach (XmlSchemaObject item in ((XmlSchemaGroupBase)particle).Items)
                {
                    if (item is XmlSchemaParticle)
                        AddParticle(doc, parent, (XmlSchemaParticle)item, parents);
                }
            }
        }

        /// <summary>
        /// 把向导的数据写入表格 XML 的根元素下（已有的同名元素沿用）：申请人、发明人、专利代理机构及其代理人、
        /// 收件人、陈述意见、签章。uiData 依次为发明人、申请人（clsApplicant）、代理人（clsDelegatePerson）
        /// 的列表，收件人和代理机构等（ClsInvent），以及声明的列表；发明人和声明的列表在无效宣告请求中为空。
        /// </summary>
        public XmlDocument getXml(ArrayList uiData, XmlDocument doc, string bgdm)
        {
            // Assumes doc already has a root element, as DataToXml produces.
            XmlElement root = doc.DocumentElement;
            // The casts throw InvalidCastException if uiData is not laid out in the documented
            // order.
            ArrayList applicants = (ArrayList)uiData[1];
            ArrayList delegates = (ArrayList)uiData[2];
            ClsInvent info = (ClsInvent)uiData[3];

            // The wizard keeps a single applicant.
            clsApplicant a = applicants.Count > 0 ? (clsApplicant)applicants[0] : new clsApplicant();
            // Reuses the template's element when it exists, so filling keeps the schema order
            // there.
            XmlElement applicant = Child(root, "申请人");
            SetChild(applicant, "姓名或名称", a.APPLICANTCNAME);
            SetChild(applicant, "国籍或总部所在地", a.COUNTRYID);
            SetChild(applicant, "个人身份证号或组织机构代码", a.INNO);
            SetChild(applicant, "申请人类型", a.APPLICANTCLASSID);
            SetChild(applicant, "城区乡街道门牌号", a.AREANAME);
            SetChild(applicant, "市县名称", a.CITYNAMEID);
            SetChild(applicant, "经常居所地或营业所所在地", a.CONTACTADDRESS);
            SetChild(applicant, "电子邮箱", a.CONTACTMAIL);
            SetChild(applicant, "邮政编码", a.CONTACTPOSTCODE);
            SetChild(applicant, "电话", a.CONTACTTEL);
            SetChild(applicant, "用户代码", a.PERSONCODE);
            SetChild(applicant, "省自治区直辖市名称", a.PRONAMEID);
            // Only makes sure the element exists; no inventor data is written.
            Child(root, "发明人");

            XmlElement agency = Child(root, "专利代理机构");
            SetChild(agency, "名称", info.INVENTCNAME);
            SetChild(agency, "代码", info.INNO);
            // Removes every existing agent first, so each run replaces the list instead of adding
            // to it. For example, a template with one blank agent and two delegates ends up with
            // exactly two agents.
            XmlNode blank;
            while ((blank = agency.SelectSingleNode("代理人")) != null)
                agency.RemoveChild(blank);
            // Each entry is cast to clsDelegatePerson, and anything else throws.
            foreach (clsDelegatePerson p in delegates)
            {
                XmlElement agent = (XmlElement)agency.AppendChild(doc.CreateElement("代理人"));
                SetChild(agent, "姓名", p.XINGMING);
                SetChild(agent, "工作证号", p.GONGZUOZH);
                SetChild(agent, "电话", p.DIANHUA);
            }

            XmlElement contact = Child(root, "收件人");
            SetChild(contact, "姓名", info.CONTACTNAME);
            SetChild(contact, "电话", info.CONTACTTEL);
            SetChild(contact, "电子邮箱", info.CONTACTMAIL);
            SetChild(contact, "邮政编码", info.CONTACTPOSTCODE);
            SetChild(contact, "省自治区直辖市名称", info.PRONAMEID);
            SetChild(contact, "市县名称", info.CITYNAMEID);
            SetChild(contact, "城区乡街道门牌号", info.CONTACTADDRESS);

            SetChild(root, "结合证据对无效宣告请求理由的具体陈述意见", info.CLASSNAME);
            SetChild(root, "签章", info.QZ);
            SetChild(root, "签章日期", info.QZRQ);
            return doc;
        }

        /// <summary>
        /// Looks up the first child with that name. A child created here goes after its existing
        /// siblings, which may differ from the schema order.
        /// </summary>
        private static XmlElement Child(XmlElement parent, string name)
        {
            XmlElement child = parent.SelectSingleNode(name) as XmlElement;
            if (child == null)
                child = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            return child;
        }

        private static void SetChild(XmlElement parent, string name, string value)
        {
            // A null value becomes an empty string, so the element is always present. Setting
            // InnerText replaces any existing child content.
            Child(parent, name).InnerText = value ?? "";
        }
    }
}
