/*
 * Writes and reads registration XML files shaped as a WSMInfo root holding one WSK element whose
 * children carry DES-encrypted text. The four-argument saveToXML writes sk and st, the layout that
 * DES.checkServerEnalbe reads back; the three-argument overload writes a single sv element.
 * ImportXML copies a file into a folder as License.xml, and getMsgFromXML looks up a grandchild of
 * the root by element name. Save and copy failures come back as message strings rather than
 * exceptions.
 */
using System;
using System.Xml;
using System.IO;

namespace WSEncryptionLibrary
{
    public class XMLMethod
    {
        /// <summary>
        /// 将发布码保存到XML文件
        /// </summary>
        /// <param name="fileName">XML文件名称</param>
        /// <param name="serkey">发布码</param>
        /// <param name="Msg">注册关键信息</param>
        /// <param name="enKey">密钥</param>
        /// <returns>返回操作结果：成功；原因</returns>
        public string saveToXML(string fileName, string serkey,string Msg,string enKey)
        {
            DES newDes = new DES();
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement root;

            #region 创建新文档
            // XmlDocument.Save writes the file in the encoding named here, gb2312.
            XmlDeclaration xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", "gb2312", null);
            xmlDoc.AppendChild(xmlDecl);
            root = xmlDoc.CreateElement("", "WSMInfo", "");
            xmlDoc.AppendChild(root);

            // Finds the root element just appended, so WSK is nested under WSMInfo.
            XmlNode node = xmlDoc.SelectSingleNode("WSMInfo");

            XmlElement WsNode = xmlDoc.CreateElement("WSK");
            XmlElement SMEle = xmlDoc.CreateElement("sk");
            // serkey is also used as the key for st just below, so it must be 8 characters.
            // DESEncrypt failures happen before the try and propagate as exceptions instead of
            // being returned as text.
            SMEle.InnerText = newDes.DESEncrypt(serkey, enKey);
            XmlElement StEle = xmlDoc.CreateElement("st");
            StEle.InnerText = newDes.DESEncrypt(Msg, serkey);
            
            WsNode.AppendChild(SMEle);
            WsNode.AppendChild(StEle);

            node.AppendChild(WsNode);


            #endregion

            try
            {
                // Only errors from writing the file are turned into a returned message.
                xmlDoc.Save(fileName);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return "保存成功";
        }

        public string saveToXML(string fileName, string Msg, string enKey)
        {
            DES newDes = new DES();
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement root;

            #region 创建新文档
            XmlDeclaration xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", "gb2312", null);
            xmlDoc.AppendChild(xmlDecl);
            root = xmlDoc.CreateElement("", "WSMInfo", "");
            xmlDoc.AppendChild(root);

            XmlNode node = xmlDoc.SelectSingleNode("WSMInfo");

            XmlElement WsNode = xmlDoc.CreateElement("WSK");
            XmlElement SMEle = xmlDoc.CreateElement("sv");
            // Only the message is stored here; no sk or st is written, so DESEncrypt's
            // registration checks cannot read this file.
            SMEle.InnerText = newDes.DESEncrypt(Msg, enKey);

            WsNode.AppendChild(SMEle);

            node.AppendChild(WsNode);

            #endregion

            try
            {
                xmlDoc.Save(fileName);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return "保存成功";
        }

        /// <summary>
        /// 导入注册文件
        /// </summary>
        /// <param name="copyFileName">文件路径</param>
        /// <param name="desFileName">导入至</param>
        /// <returns>返回操作结果：成功；原因</returns>
        public string ImportXML(string copyFileName, string desFileName)
        {

            // desFileName is a folder that is concatenated directly with the file name. With
            // "C:\app\reg\", the copy goes to C:\app\reg\License.xml. With "C:\app\reg", the
            // folder is still created, but the file lands as C:\app\regLicense.xml.
            if (!Directory.Exists(desFileName))
            {
                Directory.CreateDirectory(desFileName);
            }
            try
            {
                // The true argument overwrites an existing License.xml.
                File.Copy(copyFileName, desFileName + "License.xml",true);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return "导入成功！";
        }

        /// <summary>
        /// 根据XML节点名、key值获取Value值
        /// </summary>
        /// <param name="fileName">XML文档名称</param>
        /// <param name="pname">查找节点名称</param>
        /// <param name="rootName">根节点名称</param>
        /// <returns>返回该节点的值</returns>
        public string getMsgFromXML(string fileName, string pname,string rootName)
        {
            string reValue;//返回值
            if (File.Exists(fileName))
            {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched during Load.
                xmldoc.XmlResolver = null;
                xmldoc.Load(fileName);

                // If the root is not named rootName, SelectSingleNode returns null and this line
                // throws.
                XmlNodeList nodes = xmldoc.SelectSingleNode(rootName).ChildNodes;//获取根节点的所有子节点 
                foreach (XmlNode xn in nodes)//遍历所有子节点
                {
                    // Any child that is not an element, such as a comment or text node, makes this
                    // cast throw.
                    XmlElement xe = (XmlElement)xn;//将子节点类型转换为XmlElement类型 
                    XmlNodeList list = xe.ChildNodes;//获取每一个子节点的所有子节点 
                    foreach (XmlNode my in list)
                    {
                        XmlElement xe2 = (XmlElement)my;
                        // The first match in document order is returned, so a duplicated name
                        // yields only its first value.
                        if (xe2.Name == pname)
                        {
                            reValue = xe2.InnerText;
                            return reValue;
                        }
                    }

                }
            }
            else
            {
                return "文件不存在";
            }

            // An existing file with no matching element gives an empty string, which callers such
            // as getServerName treat as absent.
            return "";

        }

    }


}
