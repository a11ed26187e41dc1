/*
 * Loads a device configuration XML file and flattens each DataAttributes/Attribute element into
 * eight parallel public lists, so index i in every list belongs to the same attribute. The caller
 * sets the path, then ReadXML loads the file, takes the namespace from the root element, and
 * parses attributes only when that namespace marks schema version 1.0. Any other namespace leaves
 * the lists as they were. The verify methods then check the parsed names and expressions,
 * recording the first problem in ErrMSG. ResetAll empties the lists so the next read doesn't
 * append to the previous file's entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace VxCAN_Utility_V1._0
{
    public class ParseXML
    {
        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString")]
        public static extern void OutputDebugString(string lpOutputString);

        /// <summary>
        /// XMLNameSpace is set by GetXMLNameSpace and must be known before GetXMLVersion and the
        /// XPath queries run.
        /// </summary>
        private String XMLFilePath, XMLNameSpace;
        /// <summary>
        /// Stays empty unless the root namespace matches the version-1.0 URI; while it is empty,
        /// SwitchXML parses nothing.
        /// </summary>
        private String XMLVersion = "";
        private String DeviceXPath = "/ns:DeviceConfiguration/ns:Device/ns:";
        public String ErrMSG = String.Empty;

        /// <summary>
        /// An entry is null when the VxCANPort child is missing or its text isn't a whole number
        /// from 0 to 255.
        /// </summary>
        public List<byte?> VxCANPort = new List<byte?>();
        public List<String> CANID = new List<String>();
        public List<String> AttributeName = new List<String>();
        public List<String> DataConvertToType = new List<String>();
        /// <summary>
        /// An entry is null when Start is missing or won't parse as a float. Parsing uses the
        /// current culture, so the decimal separator must match it.
        /// </summary>
        public List<float?> Start = new List<float?>();
        public List<String> Endian = new List<String>();
        /// <summary>
        /// Entries are lowercased; a missing Math element contributes the expression "x".
        /// </summary>
        public List<String> Math = new List<String>();
        public List<String> Unit = new List<string>();

        //20240925 add for Rx Data timing
        public List<String> RxTimeList = new List<String>();
        public List<String> RxRawData = new List<String>();

        public ParseXML()
        {
        }

        /// <summary>
        /// Must be called before ReadXML, because both loading methods open this path.
        /// </summary>
        public void SetFilePath(string FilePath)
        {
            XMLFilePath = FilePath;
        }

        /// <summary>
        /// Exceptions from a missing file or malformed XML are not caught here and reach the
        /// caller.
        /// </summary>
        public void ReadXML()
        { 
            XmlDocument doc = new XmlDocument();
            // With a null resolver the document doesn't fetch external resources, such as a DTD,
            // while loading.
            doc.XmlResolver = null;
            using (StreamReader reader = new StreamReader(XMLFilePath, Encoding.Unicode))
            {
                doc.Load(reader);
            }
            // GetXMLNameSpace opens and parses the same file again to read the root namespace. It
            // must run before GetXMLVersion, which compares that namespace.
            GetXMLNameSpace();
            OutputDebugString("GetXMLNameSpace OK");
            
            GetXMLVersion();
            OutputDebugString("GetXMLVersion OK");
            //Get name space
            XmlNamespaceManager manager = new XmlNamespaceManager(doc.NameTable);
            // Binds the prefix "ns" to the document's own namespace, so every XPath query below
            // addresses elements as ns:Name.
            manager.AddNamespace("ns", XMLNameSpace);
            SwitchXML(doc, manager);
        }

        private void GetXMLNameSpace()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            using (StreamReader reader = new StreamReader(XMLFilePath, Encoding.Unicode))
            {
                doc.Load(reader);
            }
            XmlElement root = doc.DocumentElement;
            // NamespaceURI is an empty string when the root element has no namespace.
            XMLNameSpace = root.NamespaceURI;
        }

        private void GetXMLVersion()
        {
            // Exact string match. Any other namespace leaves XMLVersion unchanged from the last
            // time it was set.
            if (XMLNameSpace == "http://tempuri.org/XMLSchema1.0.xsd")
            {
                XMLVersion = "1.0";
            }
        }
        private void SwitchXML(XmlDocument XMLDoc, XmlNamespaceManager Manager)
        {
            if(XMLVersion == "1.0")
            {
                GetAllAttribute1_0(XMLDoc, Manager);
            }
        }

        private void GetVxCANPort1_0(XmlDocument XMLDoc, XmlNamespaceManager Manager)
        {
        }
        private void GetCANID1_0(XmlDocument XMLDoc, XmlNamespaceManager Manager)
        {
        }
        private void GetIOType1_0(XmlDocument XMLDoc, XmlNamespaceManager Manager)
        {
        }
        private void GetInputLength1_0(XmlDocument XMLDoc, XmlNamespaceManager Manager)
        {
        }
        private void GetOutputLength1_0(XmlDocument XMLDoc, XmlNamespaceManager Manager)
        {
        }

        private void GetDataAttributeCount1_0(XmlDocument XMLDoc, XmlNamespaceManager Manager)
        {
        }

        /*XML v1.0*/
        private void GetAllAttribute1_0(XmlDocument XMLDoc, XmlNamespaceManager Manager)
        {
            // The // axis finds Attribute elements under any DataAttributes element in the
            // document, in document order. Each one appends exactly one entry to every list, which
            // keeps the indexes aligned even when children are missing.
            foreach (XmlNode AttributeNode in XMLDoc.SelectNodes("//ns:DataAttributes/ns:Attribute", Manager))
            {
                VxCANPort.Add(GetNodeByteValue(AttributeNode, "VxCANPort", Manager));
                CANID.Add(GetNodeValue(AttributeNode, "CANID", Manager));
                AttributeName.Add(GetNodeValue(AttributeNode, "Name", Manager));
                DataConvertToType.Add(GetNodeValue(AttributeNode, "DataConvertToType", Manager));
                Start.Add(GetNodeFloatValue(AttributeNode, "Start", Manager));
                Endian.Add(GetNodeValue(AttributeNode, "Endian", Manager));
                Math.Add(GetNodeValue(AttributeNode, "Math", Manager));
                Unit.Add(GetNodeValue(AttributeNode, "Unit", Manager));
            }
        }

        private string GetNodeValue(XmlNode Parent, string ChildNodeName, XmlNamespaceManager Manager)
        {
            // Only a direct child in the ns namespace matches; if several exist, the first is
            // used.
            XmlNode node = Parent.SelectSingleNode("ns:" + ChildNodeName, Manager);

            // 如果节点不为空，则继续获取其内部文本
            if (node != null)
            {
                //Hex數字統一替換成不分大小寫格式，a~f都一樣，否則NCalc的IgnoreCaseAtBuiltInFunctions無法取代Hex值
                if (ChildNodeName == "Math")
                {
                    return node.InnerText.Trim().ToLower();
                }
                return node.InnerText.Trim();
            }
            else
            {
                // 如果节点为空，则可以处理这种情况，例如输出日志、返回默认值等
                Console.WriteLine("Node not found: " + ChildNodeName);
                // A missing Math child defaults to "x"; every other missing child yields null.
                if (ChildNodeName == "Math")
                {
                    return "x";
                }
                return null;
            }
        }
        private float? GetNodeFloatValue(XmlNode Parent, string ChildNodeName, XmlNamespaceManager manager)
        {
            float ret;
            // Null text from a missing element makes TryParse return false, so both missing and
            // unparseable values become null.
            if (float.TryParse(GetNodeValue(Parent, ChildNodeName, manager), out ret) == true)
                return ret;
            else
                return null;
        }
        private byte? GetNodeByteValue(XmlNode Parent, string ChildNodeName, XmlNamespaceManager manager)
        {
            byte ret;
            // Values outside 0 to 255, such as "256" or "-1", fail TryParse and become null.
            if (byte.TryParse(GetNodeValue(Parent, ChildNodeName, manager), out ret) == true)
                return ret;
            else
                return null;
        }
        private uint? GetNodeUInt32Value(XmlNode Parent, string ChildNodeName, XmlNamespaceManager manager)
        {
            uint ret;
            if (uint.TryParse(GetNodeValue(Parent, ChildNodeName, manager), out ret) == true)
                return ret;
            else
                return null;
        }

        public bool VerifyAttributeName()
        {
            // Stops at the first duplicate and names it in ErrMSG. For example, {"A", "B", "A"}
            // fails on the pair at indexes 0 and 2.
            string old = "";
            // Compares every pair of names, and the first repeat found is reported in ErrMSG.
            for (int i = 0; i < AttributeName.Count; i++)
            {
                if (AttributeName[i] != null)
                    old = AttributeName[i];
                for (int j = i + 1; j < AttributeName.Count; j++)
                {
                    // Null names at j are skipped, so two missing names are never reported as
                    // equal.
                    if (AttributeName[j] != null)
                        if (old == AttributeName[j])
                        {
                            ErrMSG = "Same AttributeName:" + old;
                            return false;
                        }
                }
            }
            return true;
        }

        public bool VerifyMathALL()
        {
            // Returns false at the first expression that VerifyMath rejects or throws on, with
            // ErrMSG naming that expression.
            VxMathCal myMath = new VxMathCal();
            foreach(string x in Math)
            {
                // An empty Math element yields "" and is skipped. A missing one yields "x" and is
                // still checked.
                if (x != string.Empty)
                {
                    try
                    {
                        if (myMath.VerifyMath(x) != true)
                        {
                            ErrMSG = $"Invalid math format: {x}";
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrMSG = $"Invalid math format: {x}";
                        OutputDebugString("Verify Math all failed, Invalid Math Format: " + ex.ToString());
                        return false;
                    }
                }
            }
            return true;
        }


        public string GetErrMSG()
        {
            return ErrMSG;
        }

        /// <summary>
        /// Call before reading another file; otherwise ReadXML appends the new attributes after the
        /// old ones.
        /// </summary>
        public void ResetAll()
        {
            ErrMSG = "";
            VxCANPort.Clear();
            CANID.Clear();
            AttributeName.Clear();
            DataConvertToType.Clear();
            Start.Clear();
            Endian.Clear();
            Math.Clear();
            Unit.Clear();
        }

        /// <summary>
        /// Writes each list in turn to the debugger output, so one attribute's values are spread
        /// across the output rather than grouped together.
        /// </summary>
        public void DisplayAll()
        {
            foreach (byte? x in VxCANPort)
                OutputDebugString("VxCANPort: " + x);
            foreach (string x in CANID)
                OutputDebugString("CANID: " + x);
            foreach (string x in AttributeName)
                OutputDebugString("AttributeName: " + x);
            foreach (string x in DataConvertToType)
                OutputDebugString("DataConvertToType: " + x);
            foreach (float? x in Start)
                OutputDebugString("Start: " + x);
            foreach (string x in Unit)
                OutputDebugString("unit: " + x);
            foreach (string x in Endian)
                OutputDebugString("endian: " + x);
            foreach (string x in Math)
                OutputDebugString("math: " + x);
        }
    }
}
