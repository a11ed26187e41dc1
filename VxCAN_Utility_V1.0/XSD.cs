/*
 * Supplies the version 1.0 layout of a chart configuration file as XML Schema text in a verbatim
 * string, where each doubled quote stands for one. Every element belongs to the schema's target
 * namespace and is qualified, so a file validates only when its elements carry that namespace.
 */
namespace DNM_Utility
{
    /// <summary>
    /// Schemas of the chart configuration files, one method per file version.
    /// </summary>
    public class XSD
    {
        /// <summary>
        /// Version 1.0: DeviceConfiguration, then DataAttributes with any number of Attribute
        /// elements, each the sequence Save XML writes. Endian, Math and Unit may be left out
        /// (ParseXML then reads null, "x" and null), and Endian may be empty.
        /// </summary>
        public string XSDVersion1_0()
        {
            // Children of Attribute must come in the listed order. VxCANPort is an unsigned short
            // capped at 255, which gives the byte range 0 to 255. A CANID pattern must match the
            // whole value: one to eight hex digits, which fit a uint, with an optional lowercase
            // 0x, so 0x1A0 and 1a0 pass and 0X1A0 fails. DataConvertToType must be one of the
            // eight names, with exact case. Start is xs:float, so a Bool start such as 2.3 fits,
            // but the schema does not check its bit number.
            return
@"<?xml version=""1.0"" encoding=""utf-8""?>
<xs:schema targetNamespace=""http://tempuri.org/XMLSchema1.0.xsd"" xmlns=""http://tempuri.org/XMLSchema1.0.xsd"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" elementFormDefault=""qualified"">
  <xs:element name=""DeviceConfiguration"">
    <xs:complexType>
      <xs:sequence>
        <xs:element name=""DataAttributes"">
          <xs:complexType>
            <xs:sequence>
              <xs:element name=""Attribute"" minOccurs=""0"" maxOccurs=""unbounded"">
                <xs:complexType>
                  <xs:sequence>
                    <xs:element name=""VxCANPort"">
                      <xs:simpleType>
                        <xs:restriction base=""xs:unsignedShort"">
                          <xs:maxInclusive value=""255"" />
                        </xs:restriction>
                      </xs:simpleType>
                    </xs:element>
                    <xs:element name=""CANID"">
                      <xs:simpleType>
                        <xs:restriction base=""xs:string"">
                          <xs:pattern value=""(0x)?[0-9a-fA-F]{1,8}"" />
                        </xs:restriction>
                      </xs:simpleType>
                    </xs:element>
                    <xs:element name=""Name"" type=""xs:string"" />
                    <xs:element name=""DataConvertToType"">
                      <xs:simpleType>
                        <xs:restriction base=""xs:string"">
                          <xs:enumeration value=""Bool"" />
                          <xs:enumeration value=""SignedByte"" />
                          <xs:enumeration value=""UnsignedByte"" />
                          <xs:enumeration value=""Int16"" />
                          <xs:enumeration value=""UInt16"" />
                          <xs:enumeration value=""Int32"" />
                          <xs:enumeration value=""UInt32"" />
                          <xs:enumeration value=""Float"" />
                        </xs:restriction>
                      </xs:simpleType>
                    </xs:element>
                    <xs:element name=""Start"" type=""xs:float"" />
                    <xs:element name=""Endian"" minOccurs=""0"">
                      <xs:simpleType>
                        <xs:restriction base=""xs:string"">
                          <xs:enumeration value=""Big"" />
                          <xs:enumeration value=""Little"" />
                          <xs:enumeration value="""" />
                        </xs:restriction>
                      </xs:simpleType>
                    </xs:element>
                    <xs:element name=""Math"" type=""xs:string"" minOccurs=""0"" />
                    <xs:element name=""Unit"" type=""xs:string"" minOccurs=""0"" />
                  </xs:sequence>
                </xs:complexType>
              </xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:sequence>
    </xs:complexType>
  </xs:element>
</xs:schema>";
        }
    }
}
