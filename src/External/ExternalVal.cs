/*
 * Reads and writes a struct value at a resolved address in another process, and checks validity
 * before every access, so a missing process throws instead of touching memory.
 */
using RAGEInterface.Util;

namespace RAGEInterface.External
{
	/// <summary>
	/// A value that exists in an external process.<br/>
	/// Offers at <B>O(1)</B> access to the value,<br/>
	/// and the memory address of that value is always known.
	/// </summary>
	/// <typeparam name="T">The type of the value</typeparam>
	public class ExternalVal<T> : ExternalVar where T : struct
	{
		public T Value
		{
			get
			{
				EnsureValid();
				return Memory.Get<T>(process, address);
			}
			set
			{
				EnsureValid();
				Memory.Set(process, address, value);
			}
		}

		public ExternalVal(IExternalVarProvider parent, int index) : base(parent, index) { }

		/// <summary>
		/// The conversion reads through Value, so it throws when the process is unavailable.
		/// </summary>
		public static implicit operator T(ExternalVal<T> val) => val.Value;
		public override string ToString() => Value.ToString();
	}

}
