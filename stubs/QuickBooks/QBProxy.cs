// Stand-in: the objects of the QuickBooks SDK (QBFC16Lib) behind its interfaces: message sets, requests,
// responses, Ret objects, lists and value fields. One transparent proxy serves every interface, over a qbXML
// element tree: a request is built as qbXML, a response is read from the qbXML the engine answered.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml.Linq;

namespace QBFC16Lib
{
    internal class QBProxy : RealProxy, IRemotingTypeInfo
    {
        private enum Kind { Node, Slot, List, Value, Response }

        // OR choices and the filter groups that qbXML writes without an element of their own.
        private static readonly string[] Transparent = { "CustomerListFilter", "ListFilter", "InvoiceFilter", "TxnFilter", "VendorListFilter", "TxnDateFilter", "PaymentLine", "DepositInfo" };
        private static readonly string[] Attributes = { "iterator", "iteratorID", "metaData" };

        private readonly Kind kind;
        private readonly XElement el;     // the element (Node, Response, Value owner) or the list's container
        private readonly bool req;        // true while a request is built: missing children are created
        private string name;              // Value: field name; Slot: the chosen branch
        private XElement slotItem;        // Slot: the item element
        private string[] items;           // List: item element names, null for all
        private object fixedValue;        // Value: a computed value (type codes)
        private bool detail;              // Node: a response's Detail (its Ret, or the list of its Rets)

        private QBProxy(Type type, Kind kind, XElement el, bool req) : base(type)
        {
            this.kind = kind; this.el = el; this.req = req;
        }

        public string TypeName { get; set; }

        // The code casts Detail (IQBBase) to the Ret or RetList it expects.
        public bool CanCastTo(Type fromType, object o) => fromType.IsInterface;

        private static object Make(Type type, Kind kind, XElement el, bool req, Action<QBProxy> init = null)
        {
            var p = new QBProxy(type, kind, el, req);
            init?.Invoke(p);
            return p.GetTransparentProxy();
        }

        internal static IMsgSetRequest NewRequest()
        {
            // The qbXML version is always written as 12.0, whatever version was passed to
            // CreateMsgSetRequest, whereas the SDK writes the version that was asked for.
            var doc = new XDocument(new XDeclaration("1.0", "utf-8", null), new XProcessingInstruction("qbxml", "version=\"12.0\""),
                new XElement("QBXML", new XElement("QBXMLMsgsRq", new XAttribute("onError", "stopOnError"))));
            return (IMsgSetRequest)Make(typeof(IMsgSetRequest), Kind.Node, doc.Root.Element("QBXMLMsgsRq"), true);
        }

        internal static IMsgSetResponse NewResponse(string qbxml)
        {
            return (IMsgSetResponse)Make(typeof(IMsgSetResponse), Kind.Node, XDocument.Parse(qbxml).Root.Element("QBXMLMsgsRs"), false);
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var mi = (MethodInfo)call.MethodBase;
            try
            {
                object ret = mi.DeclaringType == typeof(object) ? mi.Invoke(this, call.Args) : Call(mi, call.Args);
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex, call);
            }
        }

        private object Call(MethodInfo mi, object[] args)
        {
            string n = mi.Name;
            Type rt = mi.ReturnType;
            switch (mi.DeclaringType.Name)
            {
                case "IMsgSetRequest":
                    if (n == "ClearRequests") { el.RemoveNodes(); return null; }
                    if (n == "ToXMLString") return el.Document.Declaration + Environment.NewLine + el.Document;
                    if (n == "get_Attributes") return Make(rt, Kind.Node, el, true);
                    string rq = n.Substring("Append".Length);
                    var rqEl = new XElement(rq);
                    el.Add(rqEl);
                    if (rq.EndsWith("AddRq") || rq.EndsWith("ModRq"))
                        rqEl.Add(rqEl = new XElement(rq.Substring(0, rq.Length - 2)));
                    return Make(rt, Kind.Node, rqEl, true);
                case "IMsgSetResponse":
                    if (n == "ToXMLString") return el.Document.ToString();
                    return Make(rt, Kind.List, el, false);
                case "IRqMsgSetAttributes":
                    string mode = Strip(args[0].ToString());
                    el.SetAttributeValue("onError", char.ToLowerInvariant(mode[0]) + mode.Substring(1) + "OnError");
                    return null;
            }
            switch (kind)
            {
                case Kind.Value: return ValueCall(mi, args);
                case Kind.List: return ListCall(n, rt, args);
                case Kind.Response: return ResponseCall(n, rt);
            }
            if (detail && (n == "get_Count" || n == "GetAt")) return ListCall(n, rt, args);
            string prop = n.Substring("get_".Length);
            XElement self = detail ? el.Elements().First() : el;
            if (prop == "Type" && mi.DeclaringType == typeof(IQBBase))
                return Make(rt, Kind.Value, self, false, p => p.fixedValue = ResponseType(self.Ancestors().FirstOrDefault(a => a.Name.LocalName.EndsWith("Rs"))));
            if (rt.GetMethod("GetValue") != null || rt.GetMethod("SetValue") != null)
            {
                if (!req && self.Element(prop) == null && self.Attribute(prop) == null) return null;
                return Make(rt, Kind.Value, self, req, p => p.name = prop);
            }
            if (IsList(rt))
            {
                string[] names = prop.StartsWith("OR") ? Branches(ItemType(rt)) : new[] { prop.Substring(0, prop.Length - "List".Length) };
                if (!req && !self.Elements().Any(e => names.Contains(e.Name.LocalName))) return null;
                return Make(rt, Kind.List, self, req, p => p.items = names);
            }
            if (kind == Kind.Slot)
            {
                if (!req) return slotItem.Name.LocalName == prop ? Make(rt, Kind.Node, slotItem, false) : null;
                if (slotItem == null) el.Add(slotItem = new XElement(prop));
                return Make(rt, Kind.Node, slotItem, true);
            }
            if (prop.StartsWith("OR") || Transparent.Contains(prop)) return Make(rt, Kind.Node, self, req);
            XElement child = self.Element(prop);
            if (child == null)
            {
                if (!req) return null;
                self.Add(child = new XElement(prop));
            }
            return Make(rt, Kind.Node, child, req);
        }

        private object ListCall(string n, Type rt, object[] args)
        {
            var list = el.Elements().Where(e => items == null || items.Contains(e.Name.LocalName)).ToList();
            switch (n)
            {
                case "get_Count": return list.Count;
                case "GetAt":
                    XElement item = list[(int)args[0]];
                    if (rt == typeof(IResponse)) return Make(rt, Kind.Response, item, false);
                    if (IsSlot(rt)) return Make(rt, Kind.Slot, el, false, p => p.slotItem = item);
                    return Make(rt, Kind.Node, item, false);
                case "Append":
                    if (IsSlot(rt)) return Make(rt, Kind.Slot, el, true);
                    var added = new XElement(items[0]);
                    el.Add(added);
                    return Make(rt, Kind.Node, added, true);
                default: // Add
                    el.Add(new XElement(items[0], Format(args[0], null)));
                    return rt == typeof(void) ? null : (object)(list.Count + 1);
            }
        }

        private object ResponseCall(string n, Type rt)
        {
            switch (n)
            {
                case "get_StatusCode": return (int?)el.Attribute("statusCode") ?? 0;
                case "get_StatusSeverity": return (string)el.Attribute("statusSeverity");
                case "get_StatusMessage": return (string)el.Attribute("statusMessage");
                case "get_iteratorID": return (string)el.Attribute("iteratorID");
                case "get_iteratorRemainingCount": return (int?)el.Attribute("iteratorRemainingCount") ?? 0;
                case "get_Type": return Make(rt, Kind.Value, el, false, p => p.fixedValue = ResponseType(el));
                default: // Detail
                    // Detail is one proxy that CanCastTo lets be cast to any interface, unlike the
                    // SDK's Detail, where a cast to an interface the Ret does not implement throws
                    // InvalidCastException.
                    return el.HasElements ? Make(typeof(IQBBase), Kind.Node, el, false, p => p.detail = true) : null;
            }
        }

        private object ValueCall(MethodInfo mi, object[] args)
        {
            if (mi.Name == "SetValue")
            {
                string text = Format(args[0], mi.DeclaringType.Name);
                if (Attributes.Contains(name)) el.SetAttributeValue(name, text);
                else el.SetElementValue(name, text);
                return null;
            }
            if (fixedValue != null) return fixedValue;
            string s = Attributes.Contains(name) ? (string)el.Attribute(name) : (string)el.Element(name);
            return Parse(s, mi.ReturnType);
        }

        private static short ResponseType(XElement rs)
        {
            ENResponseType t;
            return rs != null && Enum.TryParse("rt" + rs.Name.LocalName, out t) ? (short)t : (short)-1;
        }

        private static bool IsList(Type t) => t.GetMethod("GetAt") != null || t.GetMethod("Append") != null || t.GetMethod("Add") != null;
        private static Type ItemType(Type list) => (list.GetMethod("GetAt") ?? list.GetMethod("Append")).ReturnType;
        private static bool IsSlot(Type t) => t.Name.StartsWith("IOR");
        private static string[] Branches(Type slot) => slot.GetProperties().Select(p => p.Name).ToArray();

        // Enum members travel as qbXML values: the member name without its lower-case prefix (atBank = Bank).
        internal static string Strip(string member) => member.Substring(member.TakeWhile(char.IsLower).Count());

        internal static string Format(object v, string valueType)
        {
            var inv = CultureInfo.InvariantCulture;
            switch (v)
            {
                case bool b: return b ? "true" : "false";
                case double d: return d.ToString(valueType == "IQBAmountType" ? "0.00" : "0.#####", inv);
                case DateTime t: return t.ToString(valueType == "IQBDateTimeType" ? "yyyy-MM-ddTHH:mm:ss" : "yyyy-MM-dd", inv);
                case Enum e: return Strip(e.ToString());
                default: return Convert.ToString(v, inv);
            }
        }

        internal static object Parse(string s, Type t)
        {
            var inv = CultureInfo.InvariantCulture;
            if (t == typeof(string)) return s;
            if (string.IsNullOrEmpty(s)) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(bool)) return s.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (t == typeof(DateTime)) return DateTime.Parse(s, inv);
            if (t.IsEnum) return Enum.GetNames(t).Where(m => Strip(m) == s).Select(m => Enum.Parse(t, m)).FirstOrDefault() ?? Activator.CreateInstance(t);
            return Convert.ChangeType(s, t, inv);
        }
    }
}
