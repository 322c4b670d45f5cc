/*
 * Keeps a list of named bits for one status word, defined by one XML section, and converts between
 * that list and a 32-bit integer. InitStateWordList finds the section under the configuration
 * root, and FillStatusList turns each usable child entry into a record whose Value starts at
 * Global.C_Default. DecodeStateWord then marks each record '1' or '0' from an integer, and
 * EncodeStateWord ORs the '1' records back into one. Both conversions are virtual so a derived
 * class can read the bit numbers another way.
 */
namespace SmartSet.Forms.Read
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    public class BaseStatusWordClass : BaseClass
    {
        /// <summary>
        /// Shared by every method below: it is filled from XML, then rewritten in place by
        /// DecodeStateWord and read by EncodeStateWord.
        /// </summary>
        public List<StateWordRec> stateWordList = new List<StateWordRec>();       

        /// <summary>
        /// 初始化状态字列表
        /// </summary>
        public void InitStateWordList(XMLConfig xmlConfig, string sectName)
        {
            try
            {
                if (xmlConfig != null
                    && xmlConfig.RootElement != null)
                {
                    foreach (System.Xml.XmlNode node in xmlConfig.RootElement.ChildNodes)
                    {
                        // Every child whose name compares equal to sectName is passed on, and
                        // FillStatusList clears the list first, so when a section appears twice
                        // the last one is kept.
                        if (node.Name.CompareTo(sectName) == 0)
                        {
                            FillStatusList(node, this.stateWordList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 用读取到的配置文件填充状态字列表
        /// </summary>
        protected virtual void FillStatusList(XmlNode node, List<StateWordRec> list)
        {
            if (list != null
                && node != null)
            {
                list.Clear();
                foreach (System.Xml.XmlNode item in node.ChildNodes)
                {
                    if (item.Attributes != null)
                    {
                        System.Xml.XmlAttribute name = item.Attributes["name"];
                        if (name != null)
                        {
                            System.Xml.XmlAttribute value = item.Attributes["value"];
                            if (value != null)
                            {
                                StateWordRec w = new StateWordRec();
                                // The value attribute is the bit number, and Convert.ToByte throws
                                // on text that is not a whole number from 0 to 255.
                                // InitStateWordList's catch absorbs that, so the list keeps only
                                // the records added before the bad entry.
                                w.Bit = Convert.ToByte(value.Value);
                                w.Name = name.Value;
                                w.Value = Global.C_Default;
                                list.Add(w);
                            }
                        }
                    }
                }
            }
        }

        public virtual void DecodeStateWord(uint stateValue)
        {
            for (int i = 0; i < this.stateWordList.Count; i++)
            {
                StateWordRec rec = this.stateWordList[i];
                // Example: stateValue 5 (binary 101) gives '1' for Bit 0, '0' for Bit 1 and '1'
                // for Bit 2.
                rec.Value = ((1 << rec.Bit) & stateValue) > 0 ? '1' : '0';
                this.stateWordList[i] = rec;
            }
        }

        public virtual void EncodeStateWord(ref uint stateValue)
        {
            for (int i = 0; i < this.stateWordList.Count; i++)
            {
                var rec = this.stateWordList[i];
                if (rec.Value == '1')
                {
                    // Bits are ORed into whatever stateValue already holds, so a caller that wants
                    // only the list's bits must pass in 0. Records with any Value other than '1'
                    // leave their bit as it was.
                    stateValue |= (uint)(1 << rec.Bit);
                }
            }
        }

        public override bool ImportXML(string filename)
        {
            throw new NotSupportedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotSupportedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotSupportedException();
        }
    }
}
