/*
 * Reads qbXML response documents: GetQueryRs finds every response element of a given name under
 * QBXML/QBXMLMsgsRs and copies its status and iterator attributes into a QBXMLQueryRs that also
 * keeps the element. Utility2's extract helpers then read child fields of such a node as text,
 * bool, int, double or DateTime. A missing field, attribute or unparsable value yields an empty
 * string or the type's default.
 */
using TaldeTo;
using System;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using QBFC16Lib;
using PelviRia;

namespace VeldeDex
{
    /// <summary>
    /// Attributes of one response element, copied as text or ints, plus the element itself for
    /// later field extraction.
    /// </summary>
    public class QBXMLQueryRs
    {
        public string statusSeverity = "";
        public int statusCode;
        public string statusMessage = "";
        public string iteratorID = "";
        public string requestID = "";
        public int iteratorRemainingCount;
        public int retCount;
        public XmlNode xmlNode;
    }



    public static class Utility2
    {
        // ------------ extraction methods from pulled-back data ---------------------
        //----------------------------
        public static string XMLNodeExtract(XmlNode node, string fieldname)
        {
            // fieldname is an XPath relative to node, so nested paths work; the first match's
            // text, including its descendants' text, is returned.
            XmlNode tmpNode = node.SelectSingleNode(fieldname);
            if (tmpNode == null)
            {
                return "";
            }
            return tmpNode.InnerText;
        }


        //----------------------------
        // bool
        public static bool XMLNodeExtractBool(XmlNode node, string fieldname)
        {
            string text;
            bool value;
            text = XMLNodeExtract(node, fieldname);
            // bool.TryParse accepts only true or false in any letter case, so 1 or an empty field
            // gives false.
            if (!bool.TryParse(text, out value))
            {
                value = false;
            }
            return value;
        }



        //----------------
        // int
        public static int XMLNodeExtractI(XmlNode node, string fieldname)
        {
            string text;
            int value;
            text = XMLNodeExtract(node, fieldname);
            // An empty field, a decimal such as 1.5 or a value beyond the int range all give 0.
            if (!int.TryParse(text, out value))
            {
                value = 0;
            }
            return value;
        }

        //----------------
        // double
        public static double XMLNodeExtractDouble(XmlNode node, string fieldname)
        {
            string text;
            double value;
            // With AllowThousands, 1,234.50 parses to 1234.5; an empty or unparsable field gives
            // 0.0.
            text = XMLNodeExtract(node, fieldname);
            // Parsing uses the invariant culture, as the XML writes amounts with a dot decimal.
            if (!double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
            {
                value = 0.0;
            }
            return value;
        }




        //------------
        // DateTime
        public static DateTime XMLNodeExtractDateTime(XmlNode node, string fieldname)
        {
            string tmpstr = XMLNodeExtract(node, fieldname);
            DateTime answer = DateTime.MinValue;
            // Unlike the double parser this uses the current culture, so the day and month order
            // read depends on the machine; failure gives DateTime.MinValue.
            if (!DateTime.TryParse(tmpstr, out answer))
            {
                answer = DateTime.MinValue;
            }
            return (answer);
        }





        //--------------------------------------
        public static QBObjectResults GetQueryRs(XmlDocument xDoc, string typeQueryRs)
        {
            QBObjectResults results = new QBObjectResults();
            List<QBXMLQueryRs> queryResponses = null;

            // Each element named typeQueryRs directly under a QBXMLMsgsRs inside a QBXML element
            // matches, one entry per response.
            XmlNodeList myList = xDoc.SelectNodes("//QBXML/QBXMLMsgsRs/" + typeQueryRs);
            if (myList != null)
            {
                queryResponses = new List<QBXMLQueryRs>();
                foreach (XmlNode node in myList)
                {
                    // Numeric attributes pass 0 as the fallback to safe_str_to_int; text
                    // attributes come back as an empty string when absent.
                    QBXMLQueryRs tmpRs = new QBXMLQueryRs();
                    //-------
                    // read attributes
                    tmpRs.statusCode = Utility.safe_str_to_int(GetXMLNodeAttribute(node, "statusCode"), 0);
                    tmpRs.statusSeverity = GetXMLNodeAttribute(node, "statusSeverity");
                    tmpRs.statusMessage = GetXMLNodeAttribute(node, "statusMessage");
                    tmpRs.iteratorID = GetXMLNodeAttribute(node, "iteratorID");
                    tmpRs.requestID = GetXMLNodeAttribute(node, "requestID");
                    tmpRs.iteratorRemainingCount = Utility.safe_str_to_int(GetXMLNodeAttribute(node, "iteratorRemainingCount"), 0);
                    tmpRs.retCount = Utility.safe_str_to_int(GetXMLNodeAttribute(node, "retCount"), 0);

                    //----------------
                    tmpRs.xmlNode = node;           // load up oringial xmldata
                    queryResponses.Add(tmpRs);            // add to list all the entries found

                }
                results.success = true;
            }
            else
            {
                results.errorMsg = "No Data Returned for query type: " + typeQueryRs;
            }
            // GenericObject is a List<QBXMLQueryRs>, null on the error branch, so callers check
            // success before casting it.
            results.GenericObject = queryResponses;    // return our set of filtered xml objects
            return (results);
        }




        //-----------
        public static string GetXMLNodeAttribute(XmlNode node, string attributename)
        {

            // Every path returns a string, empty when there is no attribute collection, no such
            // attribute or a null value.
            if (node.Attributes == null)
            {
                return "";
            }
            else
            {
                XmlAttribute attribute = node.Attributes[attributename];
                if (attribute != null)
                {
                    if (attribute.Value == null)
                        return "";
                    return attribute.Value;
                }

            }

            return "";
        }



    }
}
