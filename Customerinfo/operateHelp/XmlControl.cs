  /*
   * Holds one in-memory XmlDocument, loaded by the one-argument constructor from a file whose path
   * it keeps. XPath reads turn the matched nodes into a DataView, a DataTable, a string array or
   * one attribute string, and the edit methods replace, delete or append nodes. Edits change
   * memory only, until Save writes the document back to the kept path; SaveNode calls Save itself.
   * Encrypt and Decrypt work on a document passed in, swapping one element for an EncryptedData
   * element and back with a symmetric key. XmlDecrypt loads a file and runs Decrypt with a
   * Rijndael key built from PublicData.souCode, and POST replaces the held document with a parsed
   * remote reply.
   */
  using System;
  using System.Xml;
  using System.Xml.Schema;
  using System.Data;
  using System.Data.SqlClient;
  using System.IO;
  using System.Text;
  using System.Security.Cryptography.Xml;
  using System.Security.Cryptography;

  namespace Customerinfo.operateHelp
	{
		/// <summary>
		/// XmlControl
        /// 功能：Xml文件的操作，并实现了加密和解密
		/// </summary>
		public class XmlControl
		{
            //Xml文件路径
            protected string strXmlFile;

            //内存中的一份Xml
            protected XmlDocument objXmlDoc;

            /// <summary>
            /// 初始化类的一个实例
            /// </summary>
            public XmlControl()
            {
                // With no file the document starts empty and strXmlFile stays null, so queries
                // find nothing until nodes are added or POST replaces the document.
                this.objXmlDoc = new XmlDocument();
            }

            /// <summary>
            /// 初始化类的一个实例
            /// </summary>
            /// <param name="xmlFile">要处理的Xml文件名</param>
            public XmlControl(string xmlFile)
            {
                this.objXmlDoc = new XmlDocument();

                try
                {
                    this.objXmlDoc.Load( xmlFile );
                    // The path is kept only after Load succeeds, so a failed load leaves no path
                    // for Save.
                    strXmlFile = xmlFile;
                }
                catch( Exception ex )
                {
                    // Callers receive a plain Exception with the original message; the original
                    // exception type and stack trace are not carried over.
                    throw new Exception( ex.Message );
                }
            }

            /// <summary>
            /// 根据XML节点路径得到具体的DataTable
            /// </summary>
            /// <param name="xmlPathNode">节点路径:格式如bookstore/book/title/lang，返回名为lang的DataTable</param>
            public DataView GetData(string xmlPathNode)
            {
                DataSet ds = new DataSet();
                // Only the first match is used; when the path matches nothing, SelectSingleNode
                // returns null and reading OuterXml throws NullReferenceException.
                StringReader sr = new StringReader( objXmlDoc.SelectSingleNode(xmlPathNode).OuterXml );
                // ReadXml infers its tables from the element structure of the selected node's
                // markup, so which table comes first depends on that structure.
                ds.ReadXml(sr);

                // Only the first inferred table is returned; if inference yields no table,
                // Tables[0] throws.
                return ds.Tables[0].DefaultView;
            }

            /// <summary>
            /// 根据XML节点路径得到具体的DataTable
            /// </summary>
            /// <param name="xmlPathNode">节点路径:格式如/bookstore/book/xx</param>
            /// <param name="attrib">属性名</param>
            public DataTable GetData(string xmlPathNode, string attrib)
            {
                DataTable dt = new DataTable();
                // Column 0 holds each node's InnerText and column 1 holds the attribute value,
                // matching the indices used for dr below.
                dt.Columns.Add("children", typeof(string));
                dt.Columns.Add(attrib, typeof(string));

                XmlNodeList xnl = objXmlDoc.SelectNodes(xmlPathNode);
                foreach( XmlNode node in xnl )
                {
                    // Nodes without the attribute are skipped, so the table can have fewer rows
                    // than matches. The matches must be elements, because Attributes is null for
                    // text and other non-element nodes.
                    if( node.Attributes[attrib] == null )
                        continue;
                    DataRow dr = dt.NewRow();
                    // InnerText joins all descendant text, so <book
                    // lang="en"><title>A</title><year>1</year></book> gives "A1".
                    dr[0] = node.InnerText;
                    dr[1] = node.Attributes[attrib].Value;
                    dt.Rows.Add(dr);
                }
                return dt;
            }

            /// <summary>
            /// 根据节点路径修改指定节点的内容
            /// </summary>
            /// <param name="xmlPathNode">节点路径</param>
            /// <param name="content">要修改的内容</param>
            public void Replace(string xmlPathNode, string content)
            {
                // Setting InnerText replaces every child of the first match with a single text
                // node; a path with no match throws NullReferenceException.
                objXmlDoc.SelectSingleNode( xmlPathNode ).InnerText = content;
            }

            /// <summary>
            /// 根据节点路径删除节点
            /// </summary>
            /// <param name="node">节点路径</param>
            public void Delete( string node )
            {
                // The parent path is everything before the last slash, so "bookstore/book/title"
                // gives "bookstore/book"; with no slash, LastIndexOf returns -1 and Substring
                // throws.
                string parentNode = node.Substring(0, node.LastIndexOf("/"));
                // Both paths resolve to their first match, and RemoveChild throws
                // ArgumentException if the node found is not a child of the parent found.
                objXmlDoc.SelectSingleNode(parentNode).RemoveChild( objXmlDoc.SelectSingleNode(node) );
            }


            /// <summary>
            /// 往指定的父节点中插入新的子节点
            /// </summary>
            /// <param name="mainNode">父节点</param>
            /// <param name="childNode">子节点</param>
            /// <param name="element">属性</param>
            /// <param name="content">属性内容</param>
            public void InsertNode( string mainNode, string childNode, string element, string content )
            {
                XmlNode objRootNode   = objXmlDoc.SelectSingleNode( mainNode );

                // Builds a two-level fragment: InsertNode("root","item","name","x") appends
                // <item><name>x</name></item> to the first node matching root.
                XmlElement objChildNode    = objXmlDoc.CreateElement( childNode );
                XmlElement objElement = objXmlDoc.CreateElement( element );
                objElement.InnerText  = content;
                
                objChildNode.AppendChild( objElement );
                // The fragment is appended as the last child, and existing elements of the same
                // name are not checked, so repeated calls add duplicates.
                objRootNode.AppendChild( objChildNode );
            }

            /// <summary>
            /// 往指定的父节点中插入新的子节点
            /// </summary>
            /// <param name="mainNode">父节点</param>
            /// <param name="element">节点名</param>
            /// <param name="attrib">属性</param>
            /// <param name="attribContent">属性内容</param>
            /// <param name="content">节点内容</param>
            public void InsertElement( string mainNode, string element, string attrib, string attribContent, string content )
            {
                XmlNode objRootNode   = objXmlDoc.SelectSingleNode( mainNode );
                XmlElement objElement = objXmlDoc.CreateElement( element );
                // For example, InsertElement("root","book","lang","en","A") appends <book
                // lang="en">A</book>; SetAttribute overwrites if the name repeats.
                objElement.SetAttribute( attrib, attribContent );
                objElement.InnerText = content;
                
                objRootNode.AppendChild( objElement );
            }

            /// <summary>
            /// 往指定的父节点中插入新的子节点
            /// </summary>
            /// <param name="mainNode">父节点</param>
            /// <param name="element">子节点</param>
            /// <param name="content">子节点内容</param>
            public void InsertElement( string mainNode, string element, string content )
            {
                XmlNode objRootNode   = objXmlDoc.SelectSingleNode( mainNode );
                XmlElement objElement = objXmlDoc.CreateElement( element );
                // InnerText escapes markup characters, so content is stored as text and is not
                // parsed as XML.
                objElement.InnerText  = content;
                
                // objRootNode is null when mainNode matches nothing, and this call then throws
                // NullReferenceException.
                objRootNode.AppendChild( objElement );
            }

            /// <summary>
            /// 获取一个节点数组
            /// </summary>
            /// <param name="xmlPathNode">节点路径</param>
            public string[] GetNodeList(string xmlPathNode)
            {
                XmlNodeList xnl = objXmlDoc.SelectNodes(xmlPathNode);
                // The array is sized to the match count, so an unmatched path yields an empty
                // array rather than null.
                string[] strList = new string[xnl.Count];
                for(int i = 0; i < xnl.Count; ++ i )
                {
                    // Each entry is the joined text of one matched node, in document order.
                    strList[i] = xnl.Item(i).InnerText;
                }

                return strList;
            }

            /// <summary>
            /// 根据节点路径获得节点的属性值
            /// </summary>
            /// <param name="xmlPathNode">节点路径</param>
            /// <param name="attrib">属性</param>
            public string GetNodeAttribStr(string xmlPathNode, string attrib)
            {
                // An empty string comes back both when no matched node has the attribute and when
                // its value is empty.
                string str = "";
                XmlNodeList xnl = objXmlDoc.SelectNodes(xmlPathNode);
               
                foreach(XmlNode node in xnl)
                {
                    if( node.Attributes[attrib] == null )
                        continue;
                    str = node.Attributes[attrib].Value;
                    // Stops at the first match that has the attribute; later matches are ignored.
                    break;
                }
                return str;
            }

            /// <summary>
            /// 根据节点路径来设置某节点的属性值
            /// </summary>
            /// <param name="xmlPathNode">节点路径</param>
            /// <param name="strValue">属性值</param>
            public void SaveNode(string xmlPathNode, string strValue)
            {
                XmlNodeList xnl = objXmlDoc.SelectNodes(xmlPathNode);
               
                foreach(XmlNode node in xnl)
                {
                    // The cast throws InvalidCastException unless every node the path selects is
                    // an element.
                    XmlElement xe = (XmlElement)node;
                    // The attribute name is fixed as "checked", whatever the nodes are;
                    // SetAttribute adds it or overwrites it.
                    xe.SetAttribute("checked", strValue);
                }

                // Unlike the other edit methods, this one writes the file at once, so it needs the
                // path set by the file constructor.
                this.Save();
            }

            /// <summary>
            /// 保存
            /// </summary>
            public void Save()
            {
                try
                {
                    // Writes the whole in-memory document over the file at strXmlFile.
                    objXmlDoc.Save( strXmlFile );
                }
                catch( Exception ex )
                {
                    throw ex;
                }
            }

            #region 加解密操作

            ///   Encryption   Method 
            ///   <param name="Doc">XMLDocument类型数据</param> 
            ///   <param name="ElementName">需加密的元素名称</param> 
            ///   <param name="Key">密钥</param>
            public void Encrypt(XmlDocument Doc, string ElementName, SymmetricAlgorithm Key)
            {
                try
                {
                    // Only the first element with that tag, in document order, is encrypted; if
                    // none exists the cast gives null and EncryptData throws.
                    XmlElement targetElement = Doc.GetElementsByTagName(ElementName)[0] as XmlElement;   //   要加密的元素 
                    EncryptedXml exml = new EncryptedXml();                                               //   创建EncryptedXml对象 

                    // false encrypts the whole element, tags included, not just its content;
                    // ReplaceElement below uses the same false.
                    byte[] encryptedElement = exml.EncryptData(targetElement, Key, false);     //   获取加密数据 

                    EncryptedData edElement = new EncryptedData();
                    // Marking the type as a whole element lets Decrypt's ReplaceData restore an
                    // element.
                    edElement.Type = EncryptedXml.XmlEncElementUrl;

                    string keyName = null;
                    int keySize;
                    // The algorithm identifier follows the key's runtime type. TripleDES and DES
                    // get their CBC identifiers, and Rijndael gets an AES identifier for key sizes
                    // of 128, 192 or 256 bits; any other type or size leaves keyName null.
                    if(Key is TripleDES)
                    {
                        keyName = @"http://www.w3.org/2001/04/xmlenc#tripledes-cbc";
                    }
                    else if(Key is DES)
                    {
                        keyName = @"http://www.w3.org/2001/04/xmlenc#des-cbc";
                    }

                    if(Key is Rijndael)
                    {
                        keySize = Key.KeySize;
                        if(keySize == 128)
                            keyName = @"http://www.w3.org/2001/04/xmlenc#aes128-cbc";
                        else if(keySize == 192)
                            keyName = @"http://www.w3.org/2001/04/xmlenc#aes192-cbc";
                        else if(keySize == 256)
                            keyName = @"http://www.w3.org/2001/04/xmlenc#aes256-cbc";
                    }

                    edElement.EncryptionMethod = new EncryptionMethod(keyName);

                    // The cipher bytes go inline and no key info is embedded, so the decrypting
                    // side must already hold the same key.
                    edElement.CipherData.CipherValue = encryptedElement;

                    // Swaps the plaintext element in the caller's Doc for the EncryptedData
                    // element; Doc changes in place and nothing is saved here.
                    EncryptedXml.ReplaceElement(targetElement, edElement, false);    //   标签替换 
                }
                catch(Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            
            ///   Decryption   Method 
            ///   <param name="Doc">XMLDocument类型数据</param> 
            ///   <param name="Alg">密钥</param>
            public void  Decrypt(XmlDocument Doc, SymmetricAlgorithm Alg)
            {
                try
                {
                    // Find the EncryptedData element in the XmlDocument.
                    XmlElement encryptedElement = Doc.GetElementsByTagName("EncryptedData")[0] as XmlElement;

                    // Create an EncryptedData object and populate it.
                    EncryptedData edElement = new EncryptedData();
                    // Uses the first EncryptedData element in document order; if Doc has none,
                    // LoadXml receives null and throws, and the exception is logged and rethrown
                    // below.
                    edElement.LoadXml(encryptedElement);

                    // Create a new EncryptedXml object.
                    EncryptedXml exml = new EncryptedXml();


                    // Decrypt the element using the symmetric key.
                    byte[] rgbOutput = exml.DecryptData(edElement, Alg);

                    // Replace the encryptedData element with the plaintext XML element.
                    exml.ReplaceData(encryptedElement, rgbOutput);
                }
                catch(Exception ex)
                {
                    ClassFileLog.WriteLog(ex.Message + "解密 Xml Document 元素异常");
                    // A bare throw keeps the original exception and stack trace after logging.
                    throw;
                }
            }


            /// <summary>
            /// 向服务器POST请求, 返回应答的Xml文档; null when it fails (logged).
            /// </summary>
            /// <param name="url">服务器地址(含参数)</param>
            public XmlDocument POST(string url)
            {
                try
                {
                    // Fetches the reply as a string; all arguments except url and "post" are
                    // passed exactly as written.
                    string reply = new SearchEngine.WebHtmlOperator().GetRemoteHtmlCode("", url, "post", 0, "", "");
                    // Replaces the held document, so later queries, edits and Save act on the
                    // reply; if LoadXml fails, an empty document is left in its place.
                    objXmlDoc = new XmlDocument();
                    objXmlDoc.LoadXml(reply);
                    return objXmlDoc;
                }
                catch (Exception ex)
                {
                    ClassFileLog.WriteLog(ex.Message + "---" + url);
                    // Any failure, including a reply that is not well-formed XML, gives null after
                    // logging with the url.
                    return null;
                }
            }

            /// <summary>
            /// 返回解密后的Xml文件
            /// </summary>
            /// <param name="xmlPathAndName">加密过的Xml文件路径（包括文件名）</param>
            public XmlDocument XmlDecrypt(string xmlPathAndName)
            {
                try
                {
                    RijndaelManaged rm = new RijndaelManaged();

                    // Key bytes are the UTF-16 form of PublicData.souCode, two per character, so
                    // 8, 12 or 16 characters give a 128-, 192- or 256-bit key; other lengths make
                    // the setter throw.
                    rm.Key = Encoding.Unicode.GetBytes(PublicData.souCode);
                    XmlDocument document = new XmlDocument();

                    // Whitespace is kept, so the file's text nodes load exactly as written around
                    // the encrypted element.
                    document.PreserveWhitespace=true;

                    document.Load(xmlPathAndName);

                    // No IV is set because EncryptedXml reads it from the start of the cipher
                    // value; only the first EncryptedData element is decrypted.
                    Decrypt(document,rm);
                    if(rm != null)
                    {
                        // Clear zeroes the key material held by rm once decryption is done.
                        rm.Clear();
                    }
                    // Reassigning InnerXml reparses the document from its own serialized markup,
                    // rebuilding the node tree after the in-place replacement.
                    document.InnerXml = "" + document.InnerXml;
                    return document;
                }
                catch(Exception ex)
                {
                    ClassFileLog.WriteLog(ex.Message + "返回解密后的 Xml Document 异常");
                    // A missing file, a wrong key or no EncryptedData element all give null here,
                    // and Decrypt has already written its own log entry first.
                    return null;
                }
            }
            #endregion

		}
	}
