/*
 * Holds an account entity's name and id and turns them into element text and back through the
 * Utility helpers; Clear sets the starting values (empty name, id "0") that both constructors use.
 */
using System.Net.Http;
using System.Net.Http.Headers;

using SlimCD;

namespace PelviRia {
	public class AccountEntityRef{
		public string fullname;
		public string id;
		public AccountEntityRef() { // New
			Clear();
		}
		public AccountEntityRef(string FullName, string ID){
			Clear();
			fullname = FullName;
			id = ID;
		}
		public void Clear(){
			fullname = "";
			id = "0";
		}
		public string Serialize(){
			return Utility.xml("fullname", fullname, true) + Utility.xml("id", id, true);
		}
		public void Deserialize(string xml){
			Clear();
			fullname = Utility.XMLExtract(xml, "fullname", false, false);
			id = Utility.XMLExtract(xml, "id", false, false);
		}
	}
};
