/*
 * Wraps one XmlDocument loaded from a file and addresses its elements by backslash-separated paths
 * below the document root, such as "Node1\Node3". FindNode walks these paths one level at a time
 * and also reports the deepest node it matched. The write methods use that node with CreateNode to
 * build only the missing part of a path. Every method that changes the document calls Save while
 * SaveInstantly is true, so each change rewrites the whole file. Dispose drops the document, after
 * which no member that touches it can be used.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

namespace SmartSet.Forms
{
    //////////////////////////////////////////////////////////////////////////
    /// <summary> XML文件的读操作类. </summary>
    /// <remarks>
    /// 设计一个节点路径的字符串格式: 用反斜杠"\"分开XML的节点名, 下面是一个XML示例:
    /// <ul><li><b>&lt;<i>RootElement</i>&gt;</b> -- 表示文档的根节点, 必须预知, xxx\yyy\zzz法 不需要指出根节点.</li>
    /// <li><b>&lt;<i>Node1</i>&gt;</b> -- 索引为: Node1</li>
    /// <li><b>&lt;<i>Node3</i>&gt;</b> -- 索引为: Node1\Node3</li>
    /// <li><b>&lt;<i>Node5</i>&gt;</b> -- 索引为: Node1\Node3\Node5</li>
    /// </ul>
    /// 其中 Node1,Node3,Node5为节点名.
    /// </remarks>
    //////////////////////////////////////////////////////////////////////////
    [Serializable()]
    public class XMLConfig : IDisposable
    {
        /// <summary>
        /// Separates the levels of a node path.
        /// </summary>
        private const char LevelSymbol = '\\'; // 级数(节点名)的标识符;

        private String _filename;       // 文件名(含路径)

        private XmlDocument xmlDoc;     // XML文档

        /// <summary>
        /// Used only in FindNode's name comparison. The root-prefix stripping done with IndexOf is
        /// case-sensitive either way.
        /// </summary>
        private bool ignoreCase = true; // 忽略XML的节点名字的字母大小写? (XmlDocument对象不忽略节点名的大小写)
        #region 构造函数

        /// <summary> 构造函数. </summary>
        /// <param name="xmlFile">XML文件名或路径</param>
        public XMLConfig(String xmlFile)
        {
            // If the file has to be created, its root element is named "xmlconfig".
            Creator(xmlFile, "xmlconfig");
        }
        /// <summary> 构造函数. </summary>
        /// <param name="xmlFile">用于文件名或路径</param>
        /// <param name="rootElement">根节点名(用于文件不存在时创建文件)</param>
        public XMLConfig(String xmlFile, String rootElement)
        {
            Creator(xmlFile, rootElement);
        }

        /// <summary>
        /// Loads the file. If the path is rooted and the file is missing, it first writes a new
        /// file holding only an empty rootElement. A relative name goes straight to
        /// XmlDocument.Load, which does not create a missing file.
        /// </summary>
        private void Creator(String xmlFile, String rootElement)
        {
            _filename = xmlFile;

            //打开文件读xmldoc, 如果文件不存在, 则创建一个空的根节点, 生成新文件
            xmlDoc = new XmlDocument();
            // With no resolver set, external DTDs and entities are not fetched during loading.
            xmlDoc.XmlResolver = null;
            if (Path.IsPathRooted(_filename))
            {

                FileInfo fi = new FileInfo(_filename); // C:\filename.ext
                if (fi.Exists)
                {
                    // Closing the reader also closes the file stream it was given, on both the
                    // success path and the error path.
                    XmlTextReader tr = new XmlTextReader(fi.OpenRead());
                    tr.XmlResolver = null;
                    try
                    {
                        xmlDoc.Load(tr);
                    }
                    catch (Exception e)
                    {
                        tr.Close();
                        // Wraps any parse error in a plain Exception whose message starts with the
                        // file name.
                        throw new Exception(String.Format("When reading\"{0}\"raise exception：\r\n", _filename) + e.Message);
                    }
                    tr.Close();
                }
                else
                {
                    XmlElement root = xmlDoc.CreateElement(rootElement);
                    root = (XmlElement)xmlDoc.AppendChild(root);
                    FileStream fs = fi.OpenWrite();
                    try
                    {
                        xmlDoc.Save(fs);
                    }
                    catch (Exception e)
                    {
                        fs.Close();
                        throw new Exception(String.Format("When writing file\"{0}\"catch exception：\r\n", _filename) + e.Message);
                    }
                    fs.Close();
                }
            }
            // 如果不是完全路径则从应用程序路径开始起算
            else        
            {           
                // If the relative file is missing or malformed, Load throws and the exception
                // reaches the caller uncaught.
                xmlDoc.Load(_filename);
            }
        }
        #endregion
        #region 属性定义

        /// <summary>
        /// When true, each change writes the whole file at once. Set it to false to make several
        /// changes, then call Save once.
        /// </summary>
        private bool saveInstantly = true;
        /// <summary> 是否立即把更改保存到文件中(默认值是true, 即修改节点或属性时立即更改文件). </summary>
        public bool SaveInstantly
        {
            get { return saveInstantly; }
            set { saveInstantly = value; }
        }

        /// <summary> 把更改保存到原指定文件中. </summary>
        public void Save()
        {
            this.SaveAs(_filename);
        }

        /// <summary> 保存到指定的文件名(默认则保存到原指定文件). </summary>
        public void SaveAs(String filename)
        {
            // A null or empty name falls back to the file the object was opened with.
            if (filename == null || filename.Length == 0)
                filename = _filename;
            // Always writes UTF-8, whatever encoding the file was loaded with.
            XmlTextWriter xmlWriter = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
            try
            {
                //设置自动换行缩进，这样保存下来的xml文件是排过版的
                xmlWriter.Formatting = Formatting.Indented;
                this.xmlDoc.Save(xmlWriter);
            }
            finally
            {
                xmlWriter.Close();
            }
        }

        /// <summary> 忽略XML的节点名字的字母大小写? (XmlDocument对象不忽略节点名字的大小写). </summary>
        public bool IgnoreCase
        {
            get { return ignoreCase; }
            set { ignoreCase = value; }
        }
        /// <summary> 返回根节点(用于遍历). </summary>
        public XmlElement RootElement
        {
            get { return this.xmlDoc.DocumentElement; }
        }

        #endregion
        #region 查找/创建节点

        /// <summary> 检查指定的节点是否存在? </summary>
        /// <param name="nodePath">节点路径</param>
        public Boolean NodeExists(String nodePath)
        {
            return (this.FindNode(nodePath) != null);
        }

        /// <summary> 返回指定节点的路径. </summary>
        /// <param name="node">要查询的节点</param>
        /// <returns>节点路径, 有可能为空或空串</returns>
        private string GetNodePath(XmlNode node)
        {
            return GetNodePath(node, false);
        }
        /// <summary> 返回指定节点的路径, 带选择根路径.</summary>
        /// <param name="node">要查询的节点</param>
        /// <param name="incRootPath"> 是否把根节点的路径也包括?</param>
        private string GetNodePath(XmlNode node, bool incRootPath)
        {
            // Returns null for a null node. For any other node, the loop expects the node to be
            // the root element or one of its descendants.
            if (node == null)
                return null;

            string path = "";
            // Builds the path from the bottom up with a trailing backslash. For Node5 under
            // Node1\Node3 this gives "Node1\Node3\Node5\" before the trim.
            while (node != this.xmlDoc.DocumentElement)
            {
                path = node.Name + "\\" + path;
                node = node.ParentNode;
            }
            // With the root included the path becomes "Root\Node1\Node3\Node5". For the root
            // element itself the result is "" without the root name and "Root" with it.
            if (incRootPath)
                path = this.xmlDoc.DocumentElement.Name + "\\" + path;

            if (path.Length > 0)    // 移去最后那个\
                path = path.Remove(path.Length - 1, 1);

            return path;
        }

        #region 创建节点

        /// <summary> 创建新的一个节点和所有不存在的直系父节点, 并返回最后创建的那个节点. </summary>
        /// <param name="nodePath">子节点的路径</param>
        public XmlNode CreateNode(String nodePath)
        {
            return this.CreateNode(null, nodePath);
        }
        /// <summary> 创建新的一个节点和所有不存在的父节点, 并返回最后创建的那个节点. </summary>
        private XmlNode CreateNode(XmlNode rootNode, string nodePath)
        {
            if (rootNode == null)
                rootNode = this.xmlDoc.DocumentElement;

            // Gives the full path of the start node, with a trailing backslash, so the caller can
            // pass paths that begin with the root name.
            string rootPath = GetNodePath(rootNode, true);
            if (!rootPath.EndsWith(LevelSymbol.ToString()))
                rootPath += "\\";

            // Example: with root "xmlconfig", "xmlconfig\A\B" is shortened to "A\B". "A\B" is left
            // unchanged.
            if (nodePath.IndexOf(rootPath) == 0)
                nodePath = nodePath.Substring(rootPath.Length);

            XmlNode node = null;
            string[] path = nodePath.Split(LevelSymbol);
            for (int i = 0; i < path.Length; i++)
            {
                // Each segment is looked up as a one-level path. An existing child is reused (the
                // first match, with IgnoreCase applied), so only the missing tail of the path is
                // created.
                node = FindNode(rootNode, path[i]);
                if (node == null)
                    node = rootNode.AppendChild(this.xmlDoc.CreateElement(path[i])); // 创建节点
                rootNode = node;
            }
            // Saves once after the whole path exists, not once for each new element.
            if (saveInstantly)
                Save();
            return node;
        }

        #endregion

        /// <summary> 在指定的根节点下创建新的一个子节点(非递归). </summary>
        /// <param name="rootNode">要创建子节点的根节点</param>
        /// <param name="name">要创建子节点</param>
        public XmlNode NewNode(XmlNode rootNode, String name)
        {
            if (rootNode == null)
                rootNode = this.xmlDoc.DocumentElement; // 默认为根节点

            // Always appends a new element, even if a sibling with the same name already exists.
            XmlNode node = rootNode.AppendChild(this.xmlDoc.CreateElement(name));
            if (this.SaveInstantly)
                this.Save();

            return node;
        }

        /// <summary> 重命名一个节点的名字. </summary>
        /// <param name="nodePath">要创建重命名的节点的路径</param>
        public void RenameNode(String nodePath, String newName)
        {
            XmlNode node = FindNode(null, nodePath);
            if (node == null)
                return;

            XmlNode newnode = this.xmlDoc.CreateElement(newName);
            // Moves the attributes one at a time until the old node has none left.
            while (node.Attributes.Count > 0)
                newnode.Attributes.Append(node.Attributes[0]);

            // InnerXml is set last and replaces the children, so nested elements are copied and
            // not just their text.
            newnode.InnerText = node.InnerText;
            newnode.InnerXml = node.InnerXml;

            // The new element takes the old node's place among its siblings.
            node.ParentNode.ReplaceChild(newnode, node);

            if (saveInstantly)
                Save();
        }
        /// <summary> 重命名一个节点的名字. </summary>
        public void RenameNode(XmlNode node, String newName)
        {
            if (node == null)
                return;

            XmlNode newnode = this.xmlDoc.CreateElement(newName);
            while (node.Attributes.Count > 0)
                newnode.Attributes.Append(node.Attributes[0]);

            newnode.InnerText = node.InnerText;
            newnode.InnerXml = node.InnerXml;

            node.ParentNode.ReplaceChild(newnode, node);

            if (saveInstantly)
                Save();
        }
        /// <summary> 删除指定节点(所有子节点也会被删除) </summary>
        /// <param name="nodePath">节点路径</param>
        public void RemoveNode(String nodePath)
        {
            XmlNode node = FindNode(null, nodePath);
            if (node == null)
                return;
            // Removes the node's whole subtree.
            node.ParentNode.RemoveChild(node);
            if (saveInstantly)
                Save();
        }

        /// <summary> 删除指定节点(所有子节点也会被删除) </summary>
        public void RemoveNode(XmlNode xmlnode)
        {
            if (xmlnode == null)
                return;
            xmlnode.ParentNode.RemoveChild(xmlnode);
            if (SaveInstantly)
                Save();
        }

        /// <summary> 搜索指定的节点路径, 大小写根据IgnoreCase的定义. </summary>
        /// <param name="nodePath">节点路径, 相当于在根目录下.</param>
        /// <returns>返回指定名称的XmlNode(如果没有找到则返回 null)</returns>
        public XmlNode FindNode(String nodePath)
        {
            return this.FindNode(null, nodePath);
        }

        /// <summary>
        /// 搜索指定的节点, 大小写根据IgnoreCase的定义. 如果没有找到则返回 null.
        /// <para>如果要搜索根目样下的节点, 可以把 rootNode 设为null即可.</para>
        /// </summary>
        /// <param name="rootNode">搜索的根目录</param>
        /// <param name="nodePath">节点路径, 相当于在根目录下.</param>
        /// <returns>返回指定的XmlNode</returns>
        public XmlNode FindNode(XmlNode rootNode, String nodePath)
        {
            XmlNode nearMatchNode;
            return this.FindNode(rootNode, nodePath, out nearMatchNode);
        }

        /// <summary>
        /// 搜索指定的节点, 大小写根据IgnoreCase的定义. 如果没有找到则返回 null.
        /// <para>如果要搜索根目样下的节点, 可以把 rootNode 设为null即可.</para>
        /// </summary>
        /// <param name="rootNode">搜索的根目录.</param>
        /// <param name="nodePath">节点路径, 相当于在根目录下.</param>
        /// <param name="nearMatchNode">指出最匹配的节点, 当函数返回是null时可以使用.</param>
        /// <returns>返回指定的XmlNode</returns>
        public XmlNode FindNode(XmlNode rootNode, String nodePath, out XmlNode nearMatchNode)
        {
            if (rootNode == null)
                rootNode = this.xmlDoc.DocumentElement;

            // A trailing backslash is ignored, so "A\B\" finds the same node as "A\B".
            if (nodePath.EndsWith(LevelSymbol.ToString()))
                nodePath = nodePath.Remove(nodePath.Length - 1, 1);	// 去除末尾的 \

            string rootPath = GetNodePath(rootNode, true);
            if (!rootPath.EndsWith(LevelSymbol.ToString()))
                rootPath += "\\";

            if (nodePath.IndexOf(rootPath) == 0)
                nodePath = nodePath.Substring(rootPath.Length);

            // An empty path, or one equal to the start node's own full path, returns the start
            // node.
            if (nodePath == "")
            {
                nearMatchNode = rootNode;
                return rootNode;
            }

            int index = 0;
            nearMatchNode = rootNode;

            bool found;
            XmlNode tmpNode;
            string[] pathSub = nodePath.Split(LevelSymbol);
            // Goes down one level per segment. At each level it takes the first child whose name
            // matches and never comes back to try a later sibling with the same name.
            while (rootNode != null
                   && rootNode.HasChildNodes)
            {
                found = false;
                for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                {
                    tmpNode = rootNode.ChildNodes[i];
                    if (string.Compare(tmpNode.Name, pathSub[index], ignoreCase) == 0)
                    {
                        ++index;
                        // Records the deepest match so far. For "A\B\C" where only A\B exists, the
                        // method returns null and nearMatchNode is B.
                        nearMatchNode = tmpNode;
                        if (index == pathSub.Length)
                            return tmpNode;
                        rootNode = tmpNode;
                        found = true;
                        break;
                    }
                }

                // When no child matches the current segment, the loop ends and null is returned.
                if (!found)
                    rootNode = null;
            }
            return null;
        }
        #endregion
        #region 读/写XML的子节点名
        /// <summary> 返回根节点的所有子节点的名字(非递归). </summary>
        /// <param name="rootPath">根节点的路径(即要读的节点的父路径)</param>
        /// <returns>返回一个字符串数组或null(如果没有节点的话).</returns>
        public string[] GetChildNames(String rootPath)
        {
            XmlNode rootNode = this.FindNode(rootPath);
            if (rootNode == null || !rootNode.HasChildNodes)
                return null;


            // Includes non-element children, which get names such as "#text" or "#comment".
            String[] childNames = new string[rootNode.ChildNodes.Count];
            for (int i = 0; i < rootNode.ChildNodes.Count; i++)
            {
                childNames[i] = rootNode.ChildNodes[i].Name;
            }
            return childNames;
        }
        /// <summary> 返回根节点的所有子节点的列表. </summary>
        /// <param name="rootPath">根节点的路径(即要读的节点的父路径)</param>
        /// <returns>返回一个XmlNodeList或null(如果没有节点的话)</returns>
        public XmlNodeList GetChildNodes(String rootPath)
        {
            XmlNode rootNode = this.FindNode(rootPath);
            if (rootNode == null || !rootNode.HasChildNodes)
                return null;

            // Returns the node's live child list, so changes to the document show up in it.
            return rootNode.ChildNodes;
        }

        /// <summary> 返回根节点的所有子节点的列表. </summary>
        /// <returns>返回一个XmlNodeList或null(如果没有节点的话)</returns>
        public XmlNodeList GetChildNodes(XmlNode node)
        {
            if (node == null || !node.HasChildNodes)
                return null;

            return node.ChildNodes;
        }
        #endregion
        #region 读/写节点的值
        /// <summary> 读取节点内的值(XmlNode.Value或InnerText), 没有找到返回空. </summary>
        public string ReadString(string nodePath)
        {
            return ReadString(nodePath, "");
        }

        /// <summary> 读取节点内的值(XmlNode.Value或InnerText), 没有找到返回默认值. </summary>
        public string ReadString(string nodePath, string defaultValue)
        {
            XmlNode node = this.FindNode(nodePath);
            if (node != null)
            {
                // For an element this returns the joined text of all its descendants. For other
                // node types it returns Value.
                if (node.NodeType == XmlNodeType.Element)
                    return node.InnerText;
                else
                    return node.Value;
            }
            else
                return defaultValue;
        }
        /// <summary> 读取节点内的属性值(XmlNode.Attributes), 没有找到返回空. </summary>
        public string ReadAttrib(string nodePath, string attribName)
        {
            return ReadAttrib(nodePath, attribName, "");
        }

        /// <summary> 读取节点内的属性值(XmlNode.Attributes), 没有找到返回默认值. </summary>
        public string ReadAttrib(string nodePath, string attribName, string defaultValue)
        {
            XmlNode node = this.FindNode(nodePath);
            // Returns the default both when the node is missing and when the node has no
            // attributes.
            if (node != null && node.Attributes.Count > 0)
            {
                XmlAttribute attrib = node.Attributes[attribName];
                if (attrib != null)
                    return attrib.Value;
                else
                    return defaultValue;
            }
            return defaultValue;
        }

        /// <summary> 把字符串保存到节点中. </summary>
        public void WriteString(string nodePath, string value)
        {
            // With ignoreEmptyStr false, an empty string is written as text. A null value still
            // removes an existing node.
            this.WriteString(nodePath, value, false);
        }

        /// <summary> 把字符串保存到节点中. </summary>
        /// <param name="nodePath">节点路径</param>
        /// <param name="value">字符串</param>
        /// <param name="ignoreEmptyStr">是否忽略空串(value为空时如果这个值是false则移去节点值, 否则不移去)</param>
        public void WriteString(string nodePath, string value, bool ignoreEmptyStr)
        {
            XmlNode nearMatchNode;
            XmlNode node = this.FindNode(null, nodePath, out nearMatchNode);

            // With ignoreEmptyStr true, "" is treated like null, which means delete the node or
            // create nothing.
            if (ignoreEmptyStr && value == String.Empty)
                value = null;

            if (node == null)
            {
                if (value == null) // 如果没有节点而value为空则直接返回
                    return;

                if (nodePath.EndsWith(LevelSymbol.ToString()))
                    nodePath = nodePath.Remove(nodePath.Length - 1, 1);
                // Removes a leading root name so the path can be matched against the path of
                // nearMatchNode, which does not include the root.
                string docRootPath = this.xmlDoc.DocumentElement.Name + LevelSymbol;
                if (nodePath.IndexOf(docRootPath) == 0)
                    nodePath = nodePath.Substring(docRootPath.Length);
                // Example: if A exists and the path is "A\B\C", rootPath becomes "A\" and
                // CreateNode builds "B\C" under A. When nothing matched, nearMatchNode is the
                // root, its path is "", and the whole path is created.
                string rootPath = GetNodePath(nearMatchNode);
                if (rootPath != string.Empty)
                    rootPath += "\\";
                // CreateNode already saves the file while SaveInstantly is true. The value is then
                // written and saved again.
                node = CreateNode(nearMatchNode, nodePath.Substring(rootPath.Length));
            }
            else if (value == null) // 如果value为空则移去节点
            {
                // A null value removes the node along with all of its children.
                node.ParentNode.RemoveChild(node);
                if (saveInstantly)
                    Save();
                return;
            }


            // 如果Value为空则直接返回
            if (value != null)
            {
                if (node.NodeType == XmlNodeType.Element)
                    node.InnerText = value;
                else
                    node.Value = value;
                if (saveInstantly)
                    Save();
            }
        }
        /// <summary> 把字符串保存到节点中.<para>警告: IgnoreCase无效,因为这是使用了一个Node</para> </summary>
        public void WriteString(XmlNode node, string value)
        {
            // Writes directly to the given node with no path lookup. A null value is written as is
            // rather than removing anything.
            if (node.NodeType == XmlNodeType.Element)
                node.InnerText = value;
            else
                node.Value = value;

            if (saveInstantly)
                Save();
        }
        #endregion 读/写XML的节点值
        #region 读/写节点的属性(Attributes)

        /// <summary>  从节点中保存字符串到某属性中. </summary>
        /// <param name="nodePath">节点路径.</param>
        /// <param name="attribName">属性名</param>
        /// <param name="value">值</param>
        public void WriteAttrib(string nodePath, string attribName, string value)
        {
            // Uses ignoreEmptyStr true, so passing "" removes the attribute.
            this.WriteAttrib(nodePath, attribName, value, true);
        }

        /// <summary>  从节点中保存字符串到某属性中. </summary>
        /// <param name="nodePath">节点路径.</param>
        /// <param name="attribName">属性名</param>
        /// <param name="value">值</param>
        /// <param name="defaultValue"> 如果value等于defaultValue则移去属性.</param>
        public void WriteAttrib(string nodePath, string attribName, string value, string defaultValue)
        {
            // A value equal to the default becomes "", which the call below treats as "remove the
            // attribute". This keeps default values out of the file.
            if (value == defaultValue)
                value = string.Empty;
            this.WriteAttrib(nodePath, attribName, value, true);
        }

        /// <summary>  从节点中保存字符串到某属性中. </summary>
        /// <param name="nodePath">节点路径.</param>
        /// <param name="attribName">属性名</param>
        /// <param name="value">值</param>
        /// <param name="ignoreEmptyStr">如果是true则value为空时移去这个属性(不创建新的节点即使节点不存在)</param>
        public void WriteAttrib(string nodePath, string attribName, string value, bool ignoreEmptyStr)
        {
            XmlNode nearMatchNode;
            XmlNode node = this.FindNode(null, nodePath, out nearMatchNode);

            if (ignoreEmptyStr && value == String.Empty)
                value = null;

            if (node == null)
            {
                // Never creates a node just to store an empty attribute.
                if (value == null) // 如果没有节点而value为空则直接返回
                    return;

                if (nodePath.EndsWith(LevelSymbol.ToString()))
                    nodePath = nodePath.Remove(nodePath.Length - 1, 1);
                string docRootPath = this.xmlDoc.DocumentElement.Name + LevelSymbol;
                if (nodePath.IndexOf(docRootPath) == 0)
                    nodePath = nodePath.Substring(docRootPath.Length);
                string rootPath = this.GetNodePath(nearMatchNode);
                if (rootPath != string.Empty)
                    rootPath += "\\";
                node = CreateNode(nearMatchNode, nodePath.Substring(rootPath.Length));
            }

            // Missing attribute plus a value: create it. Existing attribute plus null: remove it.
            // Existing attribute plus a value: overwrite it.
            XmlAttribute xmlAttrib = node.Attributes[attribName];
            if (xmlAttrib == null)
            {
                if (value == null) // 如果没有属性而value为空则直接返回
                    return;

                // The attribute is created with no namespace URI.
                xmlAttrib = (XmlAttribute)xmlDoc.CreateNode(XmlNodeType.Attribute, attribName, null);
                xmlAttrib.Value = value;
                node.Attributes.Append(xmlAttrib);
            }
            else if (value == null)	//　value为空则移去属性
                node.Attributes.Remove(xmlAttrib);
            else
                xmlAttrib.Value = value;

            if (saveInstantly)
                Save();
        }
        /// <summary> 从节点中保存字符串到某属性中. </summary>
        /// <param name="xmlnode">节点</param>
        /// <param name="attribName">属性名</param>
        /// <param name="value">值</param>
        public void WriteAttrib(XmlNode xmlnode, string attribName, string value)
        {
            // Writes to the given node with no path lookup. Here only null removes the attribute;
            // "" is stored as an empty value.
            XmlAttribute xmlAttrib = xmlnode.Attributes[attribName];
            if (xmlAttrib == null)
            {
                if (value == null) // 如果没有属性而value为空则直接返回
                    return;

                xmlAttrib = (XmlAttribute)xmlDoc.CreateNode(XmlNodeType.Attribute, attribName, null);
                xmlAttrib.Value = value;
                xmlnode.Attributes.Append(xmlAttrib);
            }
            else
            {
                if (value == null) // value为空则移去属性
                    xmlnode.Attributes.Remove(xmlAttrib);
                else
                    xmlAttrib.Value = value;
            }
            if (saveInstantly)
                Save();
        }
        #endregion

        #region IDisposable 成员

        /// <summary>实现 IDisposable接口中的Dispose方法,释放非托管资源。</summary>
        public void Dispose()
        {
            // Only drops the reference and writes nothing. Unsaved changes are lost, and any later
            // call that uses the document throws NullReferenceException.
            this.xmlDoc = null;
        }

        #endregion
    }
}
