/*
 * Base for arrays of external vars. The array is itself a var, resolved from its parent, and the
 * provider of its elements: each access hands out a new element whose index is scaled by how many
 * 8-byte vars one element spans, and whose address the subclass computes from the array's own.
 */
using System;

using PE = System.Diagnostics.Process;

namespace RAGEInterface.External
{
	public abstract class ArrayBase<T> : ExternalVar, IExternalVarProvider where T : ExternalVar
	{
		private readonly int elementSize;

		public bool Available => Valid;
		public PE Process => Parent.Process;
		public int Size => GetSize();

		public T this[int index] => (T)Activator.CreateInstance(typeof(T), this, index * elementSize);

		protected ArrayBase(IExternalVarProvider parent, int index, int elementSize) : base(parent, index)
		{
			this.elementSize = elementSize;
		}

		public abstract long GetVarAddress(int index);
		protected abstract int GetSize();
	}
}
