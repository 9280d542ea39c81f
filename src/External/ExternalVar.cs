/*
 * Base for values located in another process. The address comes lazily from the parent provider by
 * index and is recomputed whenever the provider reports a different process. Valid is the
 * checkpoint that triggers this, and Address, EnsureValid and subclass accessors all pass through
 * it first.
 */
using System;

using PE = System.Diagnostics.Process;

namespace RAGEInterface.External
{
	/// <summary>
	/// Base class for values that exists in an external process.<br/>
	/// A class that inherits from this class has a static "known" memory address, and required at least O(1) to access.
	/// </summary>
	public class ExternalVar
	{
		protected long address;
		protected PE process;

		public IExternalVarProvider Parent { get; private set; }
		public int Index { get; private set; }

		public long Address
		{
			get
			{
				if (!Valid)
					Refresh();
				return address;
			}
		}

		public bool Valid
		{
			get
			{
				if (Parent.Available)
				{
					// A new process instance makes earlier addresses stale, so the provider is
					// refreshed and Initialize re-reads this var's address.
					if (process != Parent.Process)
						Refresh();

					return true;
				}
				else
					return false;
			}
		}

		internal ExternalVar(IExternalVarProvider parent, int index)
		{
			Parent = parent;
			Index = index;
		}

		/// <summary>
		/// Equality is by index and provider, and another var with a null parent never matches.
		/// </summary>
		public override bool Equals(object obj) => obj is ExternalVar evobj && Index == evobj.Index && evobj.Parent != null && Parent.Equals(evobj.Parent);
		public override int GetHashCode() => Parent != null ? Parent.GetHashCode() ^ Index.GetHashCode() : Index.GetHashCode();
		public override string ToString() => $"{GetType().Name}@{Address}";

		protected virtual void Initialize()
		{
			address = Parent.GetVarAddress(Index);
		}

		protected void EnsureValid()
		{
			if (!Valid)
				throw new Exception("Invalid external var: no GTA access is available.");
		}

		public void Refresh()
		{
			if (Parent.Available && process != Parent.Process)
			{
				process = Parent.Process;
				Parent.Refresh();
				Initialize();
			}
		}
	}
}
