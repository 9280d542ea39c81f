/*
 * Array whose elements sit eight bytes apart from its own resolved address, so index 3 maps to
 * address + 24. The size is fixed at construction and defaults to 0.
 */
namespace RAGEInterface.External
{
	public class VirtualArray<T> : ArrayBase<T> where T : ExternalVar
	{
		private readonly int size;

		public VirtualArray(IExternalVarProvider parent, int index) : this(parent, index, 0) { }

		public VirtualArray(IExternalVarProvider parent, int index, int size) : base(parent, index, 1)
		{
			this.size = size;
		}

		public override long GetVarAddress(int index) => address + 8 * index;

		protected override int GetSize() => size;
	}
}
