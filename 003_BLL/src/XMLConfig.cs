/*
 * Keeps one XML document in memory and reads and writes it through backslash-separated element
 * paths such as Root\Section\Key, where the leading root name is optional. FindNode walks such a
 * path from a start node and also reports the deepest match it found. CreateNode fills in missing
 * elements, and the Write methods combine the two so that only the missing tail of a path is
 * created. Names compare case-insensitively by default. With saveInstantly on, which is the
 * default, every change rewrites the whole file at once.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace BLL
{
	public class XMLConfig:IDisposable
	{
		#region 构造函式
        /// <summary>
        /// Uses xmlconfig as the root element name if the file has to be created.
        /// </summary>
        public XMLConfig(string xmlFile)
        {
            Creator(xmlFile, "xmlconfig");
        }

        public XMLConfig(string xmlFile, string rootElement)
        {
            Creator(xmlFile,rootElement);
        }

        /// <summary>
        /// A name whose second character is a colon is treated as a drive path: the file is loaded
        /// if it exists, otherwise a document holding only an empty rootElement is written there.
        /// Any other name goes straight to XmlDocument.Load, which throws if the file is missing,
        /// and rootElement is then unused. A name shorter than two characters throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void Creator(string xmlFile, string rootElement)
        {
            _filename = xmlFile;
            xmlDoc=new XmlDocument();

            //若是绝对路径,则绕过路径映射
            if(_filename[1]==':')		//绕行所在的虚拟目录
            {
                FileInfo fi = new FileInfo(_filename);
                if(fi.Exists)
                {
                    XmlReader reader = new XmlTextReader(fi.OpenRead());
                    try
                    {
                        xmlDoc.Load(reader);
                    }
                    catch (Exception ex)
                    {
                        // The reader is closed before rethrowing so the file is not left open. The
                        // new exception carries only the file name and the original message.
                        reader.Close();
                        throw new Exception(String.Format("在读取文件\"{0}\"时发生异常：\r\n", _filename) + ex.Message);
                    }

                    reader.Close();
                }
                else
                {
                    XmlNode el = xmlDoc.CreateElement(rootElement);
                    el = xmlDoc.AppendChild(el);

                    // OpenWrite creates the file, and the save writes the bare root element into
                    // it.
                    FileStream writer = fi.OpenWrite();
                    try
                    {
                        xmlDoc.Save(writer);
                    }
                    catch (Exception ex)
                    {
                        writer.Close();
                        throw new Exception(String.Format("在写入文件\"{0}\"时发生异常：\r\n", _filename) + ex.Message);
                    }                
                    
                    writer.Close();
                }
            }
            else
                xmlDoc.Load(_filename);
        }

		#endregion

		#region 公用属性

        /// <summary>
        /// Passed to String.Compare in FindNode; true by default, so element names match regardless
        /// of case.
        /// </summary>
        private bool ignoreCase = true;
		/// <summary>
		/// 设置修改后是否立即保存
		/// </summary>
        public bool SaveInstantly
        {
            get { return saveInstantly; }
            set { saveInstantly = value; }
        }

        public void Save()
        {
            SaveAs(this._filename);
        }
        /// <summary>
        /// A null or empty name falls back to the opened file. Output is UTF-8 and indented, and
        /// the writer is closed in finally even when saving throws.
        /// </summary>
        public void SaveAs(string filename)
        {
            if (filename == null || filename.Length == 0)
                filename = _filename;
            XmlTextWriter xtw = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
            try
            {
                xtw.Formatting = Formatting.Indented;
                xmlDoc.Save(xtw);
            }
            finally 
            {
                xtw.Close();
            }
        }

        public bool IgnoreCase
        {
            get { return ignoreCase; }
            set { ignoreCase = value; }
        }

        public XmlElement RootElement
        {
            get { return xmlDoc.DocumentElement; }
        }
		#endregion

        /// <summary>
        /// 检查指定的节点路径是否存在
        /// </summary>
        /// <param name="nodePath">类似：root/ParentNode/Node:element</param>
        public bool NodeExists(string nodePath)
        {
            return FindNode(nodePath) != null;
        }

        #region 节点路径维护

        /// <summary>
        /// 获取节点相对根节点子元素的路径（返回路径中并不包含根节点的名称）
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetNodePath(XmlNode node)
        {
            return GetNodePath(node, false);
        }


        /// <summary>
        /// 获取节点相对根节点子元素的路径
        /// </summary>
        /// <param name="node">节点</param>
        /// <param name="incRootPath">是否包含根节点名称</param>
        /// <returns></returns>
        private string GetNodePath(XmlNode node, bool incRootPath)
        {
            if(node == null)
                return null;

            string path= "";
            // Example: for node C under A under root R, the loop builds A\C\ and stops at R. With
            // incRootPath it becomes R\A\C\, and the trailing backslash is then dropped to give
            // R\A\C. For the root itself the result is empty, or R with incRootPath.
            while(node != xmlDoc.DocumentElement)
            {
                path = node.Name + LevelSymbol + path;
                node = node.ParentNode;
            }

            if(incRootPath)	// 路径中包含根节点名称
                path = xmlDoc.DocumentElement.Name+LevelSymbol+path;

            if(path.Length > 0)
                path = path.Remove(path.Length-1, 1);

            return path;
        }


        /// <summary>
        /// 创建节点路径,并返回创建后的那个节点
        /// </summary>
        /// <param name="nodePath">类似：root/ParentNode/Node:element</param>
        /// <returns>创建后的结点</returns>
        public XmlNode CreateNode(string nodePath)
        {
            return CreateNode(null, nodePath);
        }

        /// <summary>
        /// 创建节点路径,并返回创建后的那个节点
        /// </summary>
        /// <param name="rootNode">起始节点</param>
        /// <param name="nodePath">类似：root/ParentNode/Node:element</param>
        /// <returns>创建后的结点</returns>
        private XmlNode CreateNode(XmlNode rootNode, string nodePath)
        {
            if(rootNode == null)
                rootNode = xmlDoc.DocumentElement;

            // The start node's full path plus a backslash is cut from the front of nodePath, so a
            // path that repeats the start node's own ancestry is read relative to it. Example:
            // starting at root R, nodePath R\A\B becomes A\B.
            string rootPath = GetNodePath(rootNode,true);
            if(!rootPath.EndsWith(LevelSymbol.ToString()))
                rootPath += LevelSymbol;
            if(nodePath.IndexOf(rootPath) == 0)
                nodePath = nodePath.Substring(rootPath.Length);

            XmlNode newNode = null;
            string[] nodeNames = nodePath.Split(LevelSymbol);
            // Each segment reuses the first existing child of that name and appends an element
            // only when none exists, so calling again on the same path creates nothing new. An
            // empty nodePath yields one empty segment, which FindNode answers with the start node
            // itself.
            for(int i=0; i < nodeNames.Length; i++)
            {
                newNode = FindNode(rootNode, nodeNames[i]);
                if(newNode == null)
                    newNode = rootNode.AppendChild(xmlDoc.CreateElement(nodeNames[i]));

                rootNode = newNode;
            }

            // This saves even when nothing new was created.
            if(this.saveInstantly)
                this.Save();

            return newNode;
        }

        /// <summary>
        /// 重命名节点
        /// </summary>
        /// <param name="nodePath">节点路径</param>
        public void RenameNode(string nodePath, string newName)
        {
            XmlNode rNode = this.FindNode(null, nodePath);  //查找节点
            if(rNode == null)
                return;

            XmlNode nNode = xmlDoc.CreateElement(newName);  //新建节点
            // Appending an attribute to nNode takes it off rNode, so the count drops on each pass
            // and the loop ends once every attribute has moved.
            while(rNode.Attributes.Count != 0)
            {
                nNode.Attributes.Append(rNode.Attributes[0]);
            }
            nNode.InnerText = rNode.InnerText;
            // InnerXml carries over the child elements, and ReplaceChild then puts the new element
            // at the old one's position.
            nNode.InnerXml = rNode.InnerXml;

            rNode.ParentNode.ReplaceChild(nNode, rNode);    //替换节点
            if(this.saveInstantly)
                this.Save();
        }

        /// <summary>
        /// 移除节点
        /// </summary>
        /// <param name="nodePath">节点路径</param>
        public void RemoveNode(string nodePath)
        {
            XmlNode removeNode = FindNode(null, nodePath);
            // A missing node is ignored without saving.
            if(removeNode == null)
                return;
            removeNode.ParentNode.RemoveChild(removeNode);
            if(this.saveInstantly)
                this.Save();
        }
        #endregion

        #region 查找节点
        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="nodePath">查找路径</param>
        /// <returns>查找到的结点</returns>
        public XmlNode FindNode(string nodePath)
        {
            return FindNode(null, nodePath);
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="rootNode">起始节点</param>
        /// <param name="nodePath">查找路径</param>
        /// <returns>查找到的结点</returns>
        public XmlNode FindNode(XmlNode rootNode, string nodePath)
        {
            XmlNode nearMatchNode;
            return FindNode(rootNode, nodePath, out nearMatchNode);
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="rootNode">起始节点</param>
        /// <param name="nodePath">查找路径</param>
        /// <param name="nearMatchNode">最相近的节点</param>
        /// <returns>查找到的节点</returns>
        public XmlNode FindNode(XmlNode rootNode, string nodePath, out XmlNode nearMatchNode)
        {
            if(rootNode == null)
                rootNode = xmlDoc.DocumentElement;

            // A trailing backslash is dropped and the start node's path prefix is removed, as in
            // CreateNode. An empty remaining path returns the start node.
            if(nodePath.EndsWith(LevelSymbol.ToString()))
                nodePath = nodePath.Remove(nodePath.Length-1, 1);

            string rootPath = GetNodePath(rootNode,true);
            if(!rootPath.EndsWith(LevelSymbol.ToString()))
                rootPath += LevelSymbol;
            if(nodePath.IndexOf(rootPath) == 0)
                nodePath = nodePath.Substring(rootPath.Length);

            if(nodePath == "")
            {
                nearMatchNode = rootNode;
                return rootNode;
            }

            int lastMatchPos = 0;
            nearMatchNode = rootNode;
            XmlNode curNode;
            bool isFoundNode;
            // Each round scans the current node's children for the first whose name equals the
            // next segment, then descends into it; later siblings with the same name are not
            // tried. nearMatchNode tracks the deepest match. Example: with R\A\B present, the path
            // A\B\C stops at B with no C child, returning null with nearMatchNode set to B.
            string[] nodeNames = nodePath.Split(LevelSymbol);
            while(rootNode != null)
            {
                if(!rootNode.HasChildNodes)
                    return null;

                isFoundNode = false;
                for(int i=0; i < rootNode.ChildNodes.Count; i++)
                {
                    curNode = rootNode.ChildNodes[i];
                    if(String.Compare(curNode.Name, nodeNames[lastMatchPos], this.ignoreCase) == 0)
                    {
                        lastMatchPos++;
                        nearMatchNode = curNode;
                        if(lastMatchPos == nodeNames.Length)
                            return curNode;

                        rootNode = curNode;
                        isFoundNode = true;
                        break;
                    }
                }
                if(!isFoundNode)
                    rootNode = null;
            }
            return null;
        }

        /// <summary>
        /// 取得指定父节点下的子节点名称列表
        /// </summary>
        /// <param name="rootPath">指定路径,""返回第一级子元素名称</param>
        public string[] GetChildNames(string rootPath)
        {
            XmlNode rootNode = this.FindNode(rootPath);
            // Returns null rather than an empty array when the path is missing or the node has no
            // children. Text and comment children are listed too, under names such as #text.
            if(rootNode == null || !rootNode.HasChildNodes)
                return null;

            string[] childNames = new string[rootNode.ChildNodes.Count];
            for(int i=0; i < rootNode.ChildNodes.Count; i++)
            {
                childNames[i] = rootNode.ChildNodes[i].Name;
            }
            return childNames;
        }

        /// <summary>
        /// 取得指定父节点下的子节点列表
        /// </summary>
        /// <param name="rootPath">指定路径,""返回第一级子元素列表</param>
        public XmlNodeList GetChildNodes(string rootPath)
        {
            XmlNode rootNode = this.FindNode(rootPath);
            // Null in the same cases as GetChildNames. The returned list is live, so later edits
            // to the document show up in it.
            if(rootNode == null || !rootNode.HasChildNodes)
                return null;

            return rootNode.ChildNodes;
        }
        #endregion

        #region 读值
        /// <summary>
        /// 将指定节点的文本值作为string类型返回
        /// </summary>
        /// <param name="nodePath">节点名称路径</param>
        /// <returns>指定节点的文本内容.没找到返回string.Empty</returns>
        public string ReadString(string nodePath)
        {
            return ReadString(nodePath, "");
        }

        /// <summary>
        /// 将指定节点的文本值作为string类型返回
        /// </summary>
        /// <param name="nodePath">节点名称路径</param>
        /// <param name="defaultValue">默认的节点文本值</param>
        /// <returns>成功则返回指定节点的文本值,否则返回默认的节点文本值</returns>
        public string ReadString(string nodePath, string defaultValue)
        {
            XmlNode selectedNode;
            selectedNode = FindNode(nodePath);
            if(selectedNode != null)
            {
                // An element gives the text of all its descendants; other node kinds give their
                // own Value.
                if(selectedNode.NodeType == XmlNodeType.Element)
                    return selectedNode.InnerText;
                else
                    return selectedNode.Value;
            }
            else
                return defaultValue;
        }

        
        /// <summary>
        /// 读取指定节点的指定属性,并作为string型返回
        /// </summary>
        /// <param name="nodePath">节点名称路径</param>
        /// <param name="attribName">属性名</param>
        /// <returns>指定节点的指定属性,不存在则返回string.Empty</returns>
        public string ReadAttrib(string nodePath, string attribName)
        {
            return ReadAttrib(nodePath,attribName,"");
        }

        /// <summary>
        /// 读取指定节点的指定属性,并作为string型返回
        /// </summary>
        /// <param name="nodePath">节点名称路径</param>
        /// <param name="attribName">属性名</param>
        /// <param name="defaultValue">默认属性值</param>
        /// <returns>成功则返回指定属性值,否则返回默认属性值</returns>
        public string ReadAttrib(string nodePath, string attribName, string defaultValue)
        {
            XmlNode node = this.FindNode(nodePath);
            // A node with no attributes, or without attribName, yields defaultValue.
            if(node != null && node.Attributes.Count > 0)
            {
                XmlAttribute attrib = node.Attributes[attribName];
                if(attrib != null)
                    return attrib.Value;
                else
                    return defaultValue;
            }
            else
                return defaultValue;
        }

        #endregion

        #region 写值
        /// <summary>
        /// 将指定string型值写到指定节点中
        /// </summary>
        /// <param name="nodePath">节点名称路径</param>
        /// <param name="value">string型值</param>
        public void WriteString(string nodePath, string value)
        {
            // Passes false, so an empty string is written as empty text instead of deleting the
            // node.
            WriteString(nodePath, value, false);
        }
        
        /// <summary>
        /// 将指定string型值写到指定节点中
        /// </summary>
        /// <param name="nodePath">节点名称路径</param>
        /// <param name="value">string型值</param>
        /// <param name="ignoreEmptyStr">忽略空字符</param>
        public void WriteString(string nodePath, string value, bool ignoreEmptyStr)
        {
            XmlNode parentNode;
            XmlNode node = this.FindNode(null, nodePath, out parentNode);
            // With ignoreEmptyStr, an empty value becomes null, and null means delete: an existing
            // node is removed and a missing one stays absent.
            if(ignoreEmptyStr && value == string.Empty)
            {
                value = null;
            }

            if(node == null)
            {
                if(value == null)
                    return;
                // Only the part of the path below parentNode, the deepest existing match, is
                // created. Example: root R holds A and the path is R\A\B\C. Cutting the root name
                // leaves A\B\C, parentNode A has the path A, so B\C is created under A.
                if(nodePath.EndsWith(LevelSymbol.ToString()))
                    nodePath = nodePath.Remove(nodePath.Length-1, 1);
                string docRootPath = xmlDoc.DocumentElement.Name + LevelSymbol;
                if(nodePath.IndexOf(docRootPath) == 0)
                    nodePath = nodePath.Substring(docRootPath.Length);
                string rootPath = GetNodePath(parentNode);
                // The root itself has an empty path, so the whole remaining path is created under
                // it.
                if(rootPath != "")
                    rootPath += LevelSymbol;
                node = CreateNode(parentNode, nodePath.Substring(rootPath.Length));
            }
            else if(value == null)
            {
                node.ParentNode.RemoveChild(node);
                if(saveInstantly)
                    Save();
                return;
            }
            // Elements take the value as their text, and other node kinds get Value. CreateNode
            // above may already have saved, and this save stores the value.
            if(node.NodeType == XmlNodeType.Element)
                node.InnerText = value;
            else
                node.Value = value;
            if(saveInstantly)
                Save();
        }
        /// <summary>
        /// 将指定的属性和值写到指定的节点中(忽略空字符)
        /// </summary>
        public void WriteAttrib(string nodePath, string attribName, string value)
        {
            // Passes true, so an empty value removes the attribute.
            WriteAttrib(nodePath, attribName, value, true);
        }
        /// <summary>
        /// 将指定的属性和值写到指定的节点中(忽略指定的值)
        /// </summary>
        public void WriteAttrib(string nodePath, string attribName, string value, string defaultValue)
        {
            // A value equal to defaultValue becomes empty, which the call below treats as removal,
            // so default values are not kept in the file.
            if(value == defaultValue)
                value = string.Empty;
            WriteAttrib(nodePath, attribName, value, true);
        }
        /// <summary>
        /// 将指定的属性和值写到指定的节点中
        /// </summary>
        /// <param name="nodePath">节点名称路径</param>
        /// <param name="attribName">属性名</param>
        /// <param name="value">属性值</param>
        /// <param name="ignoreEmptyStr">忽略空字符</param>
        public void WriteAttrib(string nodePath, string attribName, string value, bool ignoreEmptyStr)
        {
            XmlNode parentNode;
            XmlNode node = this.FindNode(null, nodePath, out parentNode);
            if(ignoreEmptyStr && value == string.Empty)
                value = null;
            // A missing node is created as in WriteString, unless there is nothing to write.
            if(node == null)
            {
                if(value == null)
                    return;
                if(nodePath.EndsWith(LevelSymbol.ToString()))
                    nodePath = nodePath.Remove(nodePath.Length-1, 1);
                string docRootPath = xmlDoc.DocumentElement.Name + LevelSymbol;
                if(nodePath.IndexOf(docRootPath) == 0)
                    nodePath = nodePath.Substring(docRootPath.Length);
                string rootPath = GetNodePath(parentNode);
                if(rootPath != "")	// 不是根元素
                    rootPath += LevelSymbol;
                node = CreateNode(parentNode, nodePath.Substring(rootPath.Length));
            }
            // A null value removes an existing attribute and creates nothing when the attribute is
            // absent; otherwise the attribute is added or overwritten.
            XmlAttribute attrib = node.Attributes[attribName];
            if(attrib == null)
            {
                if(value == null)
                    return;
                attrib = (XmlAttribute)xmlDoc.CreateNode(XmlNodeType.Attribute, attribName, null);
                attrib.Value = value;
                node.Attributes.Append(attrib);
            }
            else if(value == null)
                node.Attributes.Remove(attrib);
            else
                attrib.Value = value;
            if(saveInstantly)
                Save();
        }
		#endregion

		#region 释放占用资源
		/// <summary>
		/// Only drops the document reference. Unsaved changes are not written, and later calls on
		/// this object throw NullReferenceException on the null document.
		/// </summary>
		public void Dispose()
        {
            xmlDoc = null;
		}
		#endregion

        #region 成员
        /// <summary>
        /// Path separator for every method here: a single backslash between element names.
        /// </summary>
        private const char LevelSymbol = '\\';

        /// <summary>
        /// On by default, so every create, rename, remove or write rewrites the whole file.
        /// </summary>
        private bool saveInstantly = true;
        private string _filename;//文档名称

        private System.Xml.XmlDocument xmlDoc;
		#endregion
	}
}
