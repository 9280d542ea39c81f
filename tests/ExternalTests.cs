/*
 * ExternalVal and VirtualArray over blocks of this process's own memory, read and written through
 * the library's real memory access, and the refresh that follows a change of process.
 */
using RAGEInterface.External;
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

using PE = System.Diagnostics.Process;

namespace RAGEInterface.Tests
{
	public class ExternalTests : IDisposable
	{
		/// <summary>
		/// Each block holds 16 longs: block has 100 to 115 and other has 200 to 215, so a value
		/// read shows which block and slot it came from.
		/// </summary>
		private readonly IntPtr block = Marshal.AllocHGlobal(128);
		private readonly IntPtr other = Marshal.AllocHGlobal(128);

		public ExternalTests()
		{
			for (int i = 0; i < 16; i++)
			{
				Marshal.WriteInt64(block, 8 * i, 100 + i);
				Marshal.WriteInt64(other, 8 * i, 200 + i);
			}
		}

		/// <summary>
		/// xUnit builds a new instance for each test and disposes it, so no test sees another's
		/// writes.
		/// </summary>
		public void Dispose()
		{
			Marshal.FreeHGlobal(block);
			Marshal.FreeHGlobal(other);
		}

		[Fact]
		public void ReadingWithoutAvailableProviderThrows()
		{
			TestProvider provider = new TestProvider { Available = false };
			// Assert.Throws needs the exact type Exception, not a subclass.
			Exception error = Assert.Throws<Exception>(() => new ExternalVal<int>(provider, 0).Value);
			Assert.Equal("Invalid external var: no GTA access is available.", error.Message);
			// An element of an array over an unavailable provider throws too, since the array's
			// Available follows its Valid.
			Assert.Throws<Exception>(() => new VirtualArray<ExternalVal<long>>(provider, 0)[0].Value);
		}

		[Fact]
		public void ValueReadsAndWritesTheProvidersAddress()
		{
			// Index 2 maps to block + 16, which holds 102.
			ExternalVal<long> val = new ExternalVal<long>(new TestProvider { Base = (long)block }, 2);
			Assert.Equal(102, val.Value);
			long converted = val;
			Assert.Equal(102, converted);

			val.Value = -5;
			Assert.Equal(-5, Marshal.ReadInt64(block, 16));
		}

		[Fact]
		public void NewProcessRefreshesProviderAndAddress()
		{
			TestProvider provider = new TestProvider { Base = (long)block };
			ExternalVal<long> val = new ExternalVal<long>(provider, 1);
			Assert.Equal(101, val.Value);
			// The count is taken here instead of assumed to be zero, since the first read may
			// already have refreshed.
			int refreshes = provider.Refreshes;

			// After a change of process, the var is expected to ask for exactly one refresh and
			// then read from other: 200 + 1 = 201.
			provider.Process = PE.GetCurrentProcess();
			provider.Base = (long)other;
			Assert.Equal(201, val.Value);
			Assert.Equal(refreshes + 1, provider.Refreshes);
		}

		[Fact]
		public void ReadingUnmappedAddressThrows()
		{
			// Base 0 puts index 1 at address 8, which this process cannot read, so an IOException
			// or subclass is expected.
			ExternalVal<long> val = new ExternalVal<long>(new TestProvider { Base = 0 }, 1);
			Assert.ThrowsAny<IOException>(() => val.Value);
		}

		[Fact]
		public void VirtualArrayElementsAreEightBytesApart()
		{
			VirtualArray<ExternalVal<long>> array = new VirtualArray<ExternalVal<long>>(new TestProvider { Base = (long)block }, 4);
			// The array sits at var 4 (block + 32), and element 3 adds 24 bytes, giving offset 56,
			// which holds 107.
			Assert.Equal(107, array[3].Value);

			array[3].Value = 9;
			Assert.Equal(9, Marshal.ReadInt64(block, 56));
		}

		[Fact]
		public void ArrayElementFollowsNewProcessThroughArray()
		{
			TestProvider provider = new TestProvider { Base = (long)block };
			// The element's provider is the array, so after the change the array re-resolves from
			// its parent and the element reads 207.
			ExternalVal<long> element = new VirtualArray<ExternalVal<long>>(provider, 4)[3];
			Assert.Equal(107, element.Value);

			provider.Process = PE.GetCurrentProcess();
			provider.Base = (long)other;
			Assert.Equal(207, element.Value);
		}
	}
}
