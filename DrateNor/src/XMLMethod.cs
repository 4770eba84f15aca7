/*
 * Writes, copies and reads the small XML files that hold encrypted license data. Both saveToXML
 * overloads build a WSMInfo root containing one WSK element, store DES-encrypted values in it, and
 * overwrite the target file. getMsgFromXML walks that two-level shape to fetch a value by element
 * name. Save and copy failures are returned as the exception message rather than thrown.
 */
using System;
using System.Xml;
using System.IO;


namespace DrateNor
{
    public class XMLMethod
    {


        public string saveToXML(string fileName, string serkey,string Msg,string enKey)
        {
            DES de = new DES();
            XmlDocument doc = new XmlDocument();
            XmlElement testElem;

            XmlDeclaration xmldecl;
            // Save writes the file using the gb2312 encoding named in this declaration.
            xmldecl = doc.CreateXmlDeclaration("1.0", "gb2312", null);
            doc.AppendChild(xmldecl);
            testElem = doc.CreateElement("", "WSMInfo", "");
            doc.AppendChild(testElem);

            XmlNode root2;
            root2 = doc.SelectSingleNode("WSMInfo");


            XmlElement childElem, childElem2;

            childElem = doc.CreateElement("WSK");
            childElem2 = doc.CreateElement("sk");
            // sk stores serkey encrypted under enKey, and st stores Msg encrypted under serkey.
            // checkServerEnalbe reverses the first and recomputes the second, so both keys must be
            // eight characters long. These calls sit outside the try, so key errors are thrown to
            // the caller.
            childElem2.InnerText =de.DESEncrypt(serkey,enKey);

            XmlElement childElem3;
            childElem3 = doc.CreateElement("st");
            childElem3.InnerText = de.DESEncrypt(Msg, serkey);

            childElem.AppendChild(childElem2);
            childElem.AppendChild(childElem3);
            root2.AppendChild(childElem);
            try
            {
                doc.Save(fileName);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return "保存成功";
        }
        public string saveToXML(string fileName, string Msg, string enKey)
        {
            DES de = new DES();
            XmlDocument doc = new XmlDocument();
            XmlElement testElem;

            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "gb2312", null);
            doc.AppendChild(xmldecl);
            testElem = doc.CreateElement("", "WSMInfo", "");
            doc.AppendChild(testElem);

            XmlNode root2;
            root2 = doc.SelectSingleNode("WSMInfo");


            XmlElement childElem, childElem2;

            childElem = doc.CreateElement("WSK");
            // This overload writes a single sv element encrypted directly with enKey. It has no
            // sk/st pair.
            childElem2 = doc.CreateElement("sv");
            childElem2.InnerText = de.DESEncrypt(Msg, enKey);

      
            childElem.AppendChild(childElem2);
          
            root2.AppendChild(childElem);
            try
            {
                doc.Save(fileName);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return "保存成功";
        }


        public string ImportXML(string copyFileName,string desFileName)
        {
            // desFileName is treated as a folder and joined by plain concatenation. For example,
            // "C:\reg\" gives "C:\reg\License.xml", while "C:\reg" gives "C:\regLicense.xml".
            if (!Directory.Exists(desFileName))
            {
                Directory.CreateDirectory(desFileName);
            }
            try
            {
                // Overwrite is true, so any existing license file is replaced.
                File.Copy(copyFileName, desFileName + "License.xml", true);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return "导入成功！";
        }


        public string getMsgFromXML(string fileName, string pname,string rootName)
        {
            if (File.Exists(fileName))
            {

                XmlDocument doc = new XmlDocument();
                // A null resolver keeps Load from fetching external resources such as a referenced
                // DTD.
                doc.XmlResolver = null;
                doc.Load(@fileName);
                // SelectSingleNode returns null when rootName is not the root element, and the
                // ChildNodes access then throws.
                XmlNodeList xnl = doc.SelectSingleNode(rootName).ChildNodes;
                foreach (XmlNode xn in xnl)
                {
                    // Both casts assume every child at these two levels is an element. A comment
                    // or text node there throws InvalidCastException.
                    XmlElement xe = (XmlElement)xn;
                    XmlNodeList xnl0 = xe.ChildNodes;
                    foreach (XmlNode xn0 in xnl0)
                    {
                        XmlElement xe0 = (XmlElement)xn0;
                        // The first element named pname in document order wins. A name that is not
                        // found falls through to the empty string, which differs from the
                        // missing-file message.
                        if (xe0.Name == pname)
                        {
                            return xe0.InnerText;
                        }
                    }
                }

            }
            else
            {
                return "文件不存在";
            }
            return "";
        }



    }
}
