/*
 * Reads and writes struct values in another process's memory, each time for real: on Windows through
 * ReadProcessMemory and WriteProcessMemory, elsewhere through /proc/<pid>/mem with the address as the
 * offset. A transfer that moves fewer bytes than asked throws.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using PE = System.Diagnostics.Process;

namespace RAGEInterface.Util
{
	public static class Memory
	{
		public static T Get<T>(PE process, long address) where T : struct
		{
			// The buffer is exactly as long as T, so a long moves 8 bytes, and MemoryMarshal.Read
			// turns those bytes back into T in this machine's byte order.
			byte[] buffer = new byte[Unsafe.SizeOf<T>()];
			Transfer(process, address, buffer, false);
			return MemoryMarshal.Read<T>(buffer);
		}

		public static void Set<T>(PE process, long address, T value) where T : struct
		{
			byte[] buffer = new byte[Unsafe.SizeOf<T>()];
			// The value is laid out in the buffer before Transfer runs, so the other process
			// receives the same bytes T has here.
			MemoryMarshal.Write(buffer, in value);
			Transfer(process, address, buffer, true);
		}

		private static void Transfer(PE process, long address, byte[] buffer, bool write)
		{
			long moved;
			if (OperatingSystem.IsWindows())
			{
				bool done = write
					? WriteProcessMemory(process.Handle, (IntPtr)address, buffer, buffer.Length, out IntPtr count)
					: ReadProcessMemory(process.Handle, (IntPtr)address, buffer, buffer.Length, out count);
				// A failed call counts as zero bytes moved, so the length check below throws for
				// it.
				moved = done ? count : 0;
			}
			else
			{
				using (SafeFileHandle file = File.OpenHandle($"/proc/{process.Id}/mem", FileMode.Open, write ? FileAccess.Write : FileAccess.Read))
				{
					if (write)
					{
						RandomAccess.Write(file, buffer, address);
						// RandomAccess.Write returns no count, so the full length is recorded and
						// only the read branch can reach the check short.
						moved = buffer.Length;
					}
					else
						moved = RandomAccess.Read(file, buffer, address);
				}
			}

			// For example, reading a long where nothing is readable can give "Moved 0 of 8 bytes".
			if (moved != buffer.Length)
				throw new IOException($"Moved {moved} of {buffer.Length} bytes at 0x{address:X} in process {process.Id}.");
		}

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool ReadProcessMemory(IntPtr process, IntPtr address, byte[] buffer, IntPtr size, out IntPtr read);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool WriteProcessMemory(IntPtr process, IntPtr address, byte[] buffer, IntPtr size, out IntPtr written);
	}
}
