/*
 * Loads, edits and saves a list of named regular expression definitions, each optionally paired
 * with a negate expression. RegExCollection reads a tab-separated file into RegExDef objects,
 * skipping lines that begin with "//". It remembers that file's path so Save can rewrite it later.
 */
using System;
using System.IO;
using System.Collections;
 namespace DLPLite
{
	
	public class RegExDef
	{
		public RegExDef(string Name, string RegExpression) 
		{
			name = Name;
			regexpression = RegExpression;
		}
		public RegExDef(string Name, string RegExpression, string NegateExpression) 
		{
			name = Name;
			regexpression = RegExpression;
			negateexpression = NegateExpression;
		}

		private string name;
		private string regexpression;
		/// <summary>
		/// Stays null when built with the two-argument constructor, and Save then writes no third
		/// column.
		/// </summary>
		private string negateexpression;
		public string Name 
		{
			get 
			{
				return name;
			}
			set 
			{
				name = value;
			}
		}
		public string RegExpression 
		{
			get 
			{
				return regexpression;
			}
			set 
			{
				regexpression = value;
			}

		}
		public string NegateExpression 
		{
			get 
			{
				return negateexpression;
			}
			set 
			{
				negateexpression = value;
			}
		}
		public override string ToString() 
		{
			return name;
		}
	}
	public class RegExCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Set only by Load, so Save needs an earlier Load to know where to write.
		/// </summary>
		private string datafile;
		public void Add(RegExDef r) 
		{
			if(r==null) 
			{
				throw new System.Exception("Null regex object supplied to collection");
			}
			this.List.Add(r);
		}
		public void Remove(RegExDef r) 
		{
			this.List.Remove(r);
		}
		public RegExDef this[int index]
		{
			get 
			{
				return (RegExDef)List[index];
			}
			set 
			{		
				List[index]=value;
			}
		}
		public void Load(string datafile) 
		{
			string l;
			string[] cols = new string[2];
			// Clearing first makes a reload replace the current entries rather than add to them.
			this.Clear();
			this.datafile = datafile;
			if(System.IO.File.Exists(datafile)) 
			{
				TextReader t = new StreamReader(datafile);
				while((l=t.ReadLine())!=null) 
				{
					// A failure on one line is swallowed so the rest of the file still loads.
					try 
					{
						if(cols.Length>0 && !l.StartsWith("//"))
						{
						// For example "A\tx\ty" gives three columns and a definition with negate
						// expression y; lines with any other column count are skipped silently.
						cols= l.Split('\t');
						if(cols.Length==2)
						{
							RegExDef r = new RegExDef(cols[0],cols[1]);
							this.Add(r);

						}
						else if(cols.Length==3)
						{
							RegExDef r = new RegExDef(cols[0],cols[1],cols[2]);
							this.Add(r);
						}

						}
	
					}
					catch(System.Exception) 
					{
					}
				}
				t.Close();
			}
			else 
			{
				throw new System.Exception("DLP Types file is missing");
			}
		}
		public void Save() 
		{
			TextWriter t = new StreamWriter(datafile);
			foreach(RegExDef r in this.List) 
			{
				// Writes the tab layout that Load reads back.
				t.WriteLine(r.Name+"\t"+r.RegExpression+(r.NegateExpression==null ? "" : "\t"+r.NegateExpression));
			}
			t.Close();
		}
	}
}
