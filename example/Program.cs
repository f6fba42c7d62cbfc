using System;

namespace Example
{
	/// <summary>
	/// `dotnet run --project example [-- SCENE]`: loads Menu (or SCENE) and reads commands from standard input.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			var session = new Session(Console.Out, args.Length > 0 ? args[0] : "Menu");
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				try
				{
					if (!session.Execute(line)) break;
				}
				catch (Exception e)
				{
					Console.WriteLine("error: " + e.Message);
				}
			}
		}
	}
}
