/*
 * Holds a general ledger account's name, id and type, writes them as three sibling elements and
 * reads them back by element name; both constructors start from Clear's empty name and type and id
 * "0".
 */
using System;

using System.Net.Http;
using System.Net.Http.Headers;

using SlimCD;

namespace PelviRia {
	public class GLAccountRef{
		public string fullname;
		public string id;
		public string type;
		public GLAccountRef(){ // New
			Clear();
		}
		public GLAccountRef(string FullName, string ID, string Type){
			Clear();
			fullname = FullName;
			id = ID;
			type = Type;
		}
		public void Clear(){
			fullname = "";
			id = "0";
			type = "";
		}
		public string Serialize(){
			// The elements are written in the order fullname, id, type.
			return Utility.xml("fullname", fullname, true) + Utility.xml("id", id, true) + Utility.xml("type", type, true);
		}
		public void Deserialize(string xml){
			Clear();
			fullname = Utility.XMLExtract(xml, "fullname", false, false);
			id = Utility.XMLExtract(xml, "id", false, false);
			type = Utility.XMLExtract(xml, "type", false, false);
		}
	}
};
