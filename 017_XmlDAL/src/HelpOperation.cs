/*
 * Keeps help entries as Form elements under a HelpDocument root in an XML document obtained from
 * DbHelperXml, each with Id and FormName attributes and a Help child holding Pic and Description.
 * Find does a linear scan of the root's children for a matching Id, and Exists, Update, Delete and
 * GetModel all build on it. Add, Update and Delete change the in-memory tree and then call
 * DbHelperXml.Save. GetModelList walks the same children to build one entity per Form.
 */
using System.Collections.Generic;
using DbUtility;
using System.Xml;
using MODEL;
using IDAL;

namespace XmlDAL
{
    public class HelpOperation : IHelpOperation
    {
        /// <summary>
        /// The document is fetched once per instance in the field initializer, and every method
        /// reads and changes this tree; Save is called without passing it.
        /// </summary>
        XmlDocument xmlDoc = DbHelperXml.GetXmlDocument();

        /// <summary>
        /// 构造函数
        /// </summary>
        public HelpOperation()
        { 
        
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="id">帮助ID</param>
        /// <returns>是否存在</returns>
        public bool Exists(string id)
        {
            // Exists is only a null check on Find, so it shares its first-match linear scan.
            if (Find(id) != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 查找帮助的节点
        /// </summary>
        /// <param name="id">帮助ID</param>
        /// <returns>节点对象</returns>
        public object Find(string id)
        {
            XmlElement xmlEmt = null;

            // Only direct children of the HelpDocument root are searched.
            XmlNodeList xnLi = xmlDoc.SelectSingleNode("HelpDocument").ChildNodes;
            for (int i = 0; i < xnLi.Count; i++)
            {
                // Every child of the root must be an element, since this cast throws on any other
                // node type.
                XmlElement xe = (XmlElement)xnLi.Item(i);
                // The comparison is ordinal and case-sensitive, and the loop stops at the first
                // match, so a later Form with a duplicate Id is never returned.
                if (xe.GetAttribute("Id") == id)
                {
                    xmlEmt = xe;
                    break;
                }
            }

            // Null means no match; callers cast the returned object back to XmlElement.
            return xmlEmt;
        }

        /// <summary>
        ///  添加帮助的节点
        /// </summary>
        /// <param name="model">帮助model</param>
        /// <returns>1：表示成功</returns>
        public int Add(HelpEntity model)
        {
            // 增加新的Form节点
            XmlNode root = xmlDoc.SelectSingleNode("HelpDocument");

            // No Exists check is made here, so adding an existing Id creates a second Form with
            // that Id.
            XmlElement xe1 = xmlDoc.CreateElement("Form");
            xe1.SetAttribute("Id", model.Id);
            xe1.SetAttribute("FormName", model.FormName);

            XmlElement xesub1 = xmlDoc.CreateElement("Help");
            xe1.AppendChild(xesub1);

            // Pic must come before Description, because Update and GetModel read these children by
            // position.
            XmlElement xesub11 = xmlDoc.CreateElement("Pic");
            xesub11.InnerText = model.PicAddress;
            xesub1.AppendChild(xesub11);
            XmlElement xesub12 = xmlDoc.CreateElement("Description");
            xesub12.InnerText = model.Description.ToString();
            xesub1.AppendChild(xesub12);

            root.AppendChild(xe1);
            DbHelperXml.Save();

            // The result is always 1.
            return 1;
        }

        /// <summary>
        /// 更新帮助的描述
        /// </summary>
        /// <param name="model">帮助model</param>
        /// <returns>是否成功</returns>
        public bool Update(HelpEntity model)
        {
            XmlElement xmlEmt = (XmlElement)Find(model.Id);
            if (xmlEmt == null)
                return false;

            xmlEmt.SetAttribute("FormName", model.FormName);

            // Item(0) and Item(1) are taken as Pic and Description purely by order.
            XmlNodeList xnLi = xmlEmt.SelectSingleNode("Help").ChildNodes;
            xnLi.Item(0).InnerText = model.PicAddress;
            xnLi.Item(1).InnerText = model.Description;

            DbHelperXml.Save();
            return true;
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="id">Id号</param>
        public void Delete(string id)
        {
            // When no Form matches, nothing is removed and Save is not called.
            XmlElement xmlEmt = (XmlElement)Find(id);
            if (xmlEmt != null)
            {
                //删除节点
                xmlDoc.SelectSingleNode("HelpDocument").RemoveChild(xmlEmt);
                DbHelperXml.Save();
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public HelpEntity GetModel(string id)
        {
            // An unknown id returns this fresh entity with default fields instead of null, so
            // callers use Exists to tell the cases apart.
            HelpEntity model = new HelpEntity();
            XmlElement xmlEmt = (XmlElement)Find(id);

            if (xmlEmt != null)
            {
                model.FormName = xmlEmt.GetAttribute("FormName");
                model.Id = id;
                XmlNodeList xnLi = xmlEmt.SelectSingleNode("Help").ChildNodes;
                model.PicAddress = xnLi.Item(0).InnerText;
                model.Description = xnLi.Item(1).InnerText;
            }
            return model;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <returns>数据集的List</returns>
        public List<HelpEntity> GetModelList()
        {
            List<HelpEntity> list = new List<HelpEntity>();
            XmlNodeList xnodeLi = xmlDoc.SelectSingleNode("HelpDocument").ChildNodes;

            // Entities come back in document order.
            foreach (XmlNode xn in xnodeLi)
            {
                HelpEntity model = new HelpEntity();
                XmlElement xe = (XmlElement)xn;

                model.Id = xe.GetAttribute("Id");
                model.FormName = xe.GetAttribute("FormName");

                // Unlike GetModel, Pic and Description are found by name here, so their order does
                // not matter.
                model.PicAddress = xe.SelectSingleNode("Help").SelectSingleNode("Pic").InnerText;
                model.Description = xe.SelectSingleNode("Help").SelectSingleNode("Description").InnerText;

                list.Add(model);
            }
            return list;
        }
    }
}
