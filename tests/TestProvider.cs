/*
 * The tests' own IExternalVarProvider, standing for the library's caller: this process, with every
 * var 8 bytes apart from a base address, and a count of the refreshes it is asked for.
 */
using RAGEInterface.External;

using PE = System.Diagnostics.Process;

namespace RAGEInterface.Tests
{
	public class TestProvider : IExternalVarProvider
	{
		public bool Available { get; set; } = true;
		public PE Process { get; set; } = PE.GetCurrentProcess();
		public long Base { get; set; }
		public int Refreshes { get; private set; }

		public long GetVarAddress(int index) => Base + 8 * index;
		public void Refresh() => Refreshes++;
	}
}
