/*
 * Reads and writes values in another process through the library: starts the stand-in game as a
 * child, reads and writes its slots through ExternalVal and VirtualArray, then shows the error
 * once the child has gone.
 */
using RAGEInterface.External;
using System;
using System.Diagnostics;

using PE = System.Diagnostics.Process;

namespace RAGEInterface.Example
{
	public class ChildProvider : IExternalVarProvider
	{
		private readonly long address;

		public ChildProvider(PE child, long address)
		{
			Process = child;
			this.address = address;
		}

		public bool Available => !Process.HasExited;
		public PE Process { get; }
		public long GetVarAddress(int index) => address + 8 * index;
		public void Refresh() { }
	}

	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length == 1 && args[0] == "game")
			{
				Game.Run();
				return 0;
			}
			if (args.Length != 1 || !long.TryParse(args[0], out long number))
			{
				Console.WriteLine("usage: dotnet run --project example -- <number>");
				return 1;
			}

			PE child = PE.Start(new ProcessStartInfo(Environment.ProcessPath, "game") { RedirectStandardInput = true, RedirectStandardOutput = true });
			ChildProvider game = new ChildProvider(child, long.Parse(child.StandardOutput.ReadLine()));

			ExternalVal<long> first = new ExternalVal<long>(game, 0);
			Console.WriteLine($"slot 0: {first.Value}");
			new ExternalVal<long>(game, 1).Value = number;
			VirtualArray<ExternalVal<long>> slots = new VirtualArray<ExternalVal<long>>(game, 2, 3);
			for (int i = 0; i < slots.Size; i++)
				Console.WriteLine($"slot {i + 2}: {slots[i].Value}");

			child.StandardInput.WriteLine();
			Console.Write(child.StandardOutput.ReadToEnd());
			child.WaitForExit();
			try
			{
				Console.WriteLine(first.Value);
			}
			catch (Exception e)
			{
				Console.WriteLine($"after exit: {e.Message}");
			}
			return 0;
		}
	}
}
