/*
 * Contract that ExternalVar consults: availability, the current process, per-index addresses, and
 * a refresh hook called when the process changes.
 */
using System.Collections.Generic;

using PE = System.Diagnostics.Process;
using AccessList = System.Collections.Generic.IReadOnlyList<RAGEInterface.External.ExternalVar>;

namespace RAGEInterface.External
{
	public interface IExternalVarProvider
	{
		bool Available { get; }
		PE Process { get; }
		long GetVarAddress(int index);
		void Refresh();
	}
}
