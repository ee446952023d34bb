/*
 * Models a GL account and an account type. The account keeps its colon-separated full name and,
 * through that property's setter, an up-to-date nesting depth in ColonCount. Both classes print
 * their display text from ToString.
 */
using System;
using VeldeDex;
using QBFC16Lib;

namespace PelveTor
{
	public class cQBGLAccount
	{
		public string Id;
		public string Name;
		string _fullyQualifiedName = "";
		public string FullyQualifiedName 
		{
			get{ return _fullyQualifiedName; }
			set
			{
				_fullyQualifiedName = value;
				// Recomputing here keeps ColonCount in step with every change to the name.
				ColonCount = CalculateIndent();
			}
		}
		public bool Active;
		public string AccountType;
		public int ColonCount;
		
		public cQBGLAccount()
		{
			Clear();
		}
		
		public void Clear()
		{
			Id = "";
			Name = "";
			ColonCount = 0;
			FullyQualifiedName = "";
			Active = false;
			AccountType="";
		}
		
		/// <summary>
		/// Counts colons by splitting: "Assets:Bank:Checking" gives three parts, so 2, and an empty
		/// name gives one part, so 0.
		/// </summary>
		public int CalculateIndent()
		{
			return(_fullyQualifiedName.Split(':').Length-1 );
		}

		public override string ToString()
		{
			return(_fullyQualifiedName);
		}
	}
	
	public class cQBGLAccountType
	{
		public string Code;
		public string Description;
		
		public cQBGLAccountType(string code, string description)
		{
			this.Code = code;
			this.Description = description;
		}
		
		public override string ToString()
		{
			return(Description);
		}
	}

}
