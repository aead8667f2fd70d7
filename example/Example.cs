/*
 * Loads the definitions file named by the first argument, adds and saves one definition when more
 * arguments follow, then prints every definition.
 */
using System;
namespace DLPLite
{
	public class Example
	{
		public static void Main(string[] args) 
		{
			RegExCollection c = new RegExCollection();
			try 
			{
				c.Load(args[0]);
				if(args.Length>2) 
				{
					c.Add(args.Length>3 ? new RegExDef(args[1],args[2],args[3]) : new RegExDef(args[1],args[2]));
					c.Save();
				}
				foreach(RegExDef r in c) 
				{
					Console.WriteLine(r+"\t"+r.RegExpression+"\t"+r.NegateExpression);
				}
			}
			catch(System.Exception e) 
			{
				// Any failure, including a missing first argument, only prints its message.
				Console.WriteLine(e.Message);
			}
		}
	}
}
