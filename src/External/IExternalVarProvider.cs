/*
 * Contract that ExternalVar consults: availability, the current process, per-index addresses, and
 * a refresh hook called when the process changes.
 */
using PE = System.Diagnostics.Process;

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
