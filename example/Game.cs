/*
 * Stand-in for the game, which can't run here: the example started again with the argument "game"
 * holds eight 8-byte slots filled with 100 to 107, prints their address, waits for a line on
 * standard input, then prints the slots as they are then.
 */
using System;
using System.Runtime.InteropServices;

namespace RAGEInterface.Example
{
	public static class Game
	{
		public static void Run()
		{
			IntPtr block = Marshal.AllocHGlobal(64);
			for (int i = 0; i < 8; i++)
				Marshal.WriteInt64(block, 8 * i, 100 + i);

			Console.WriteLine((long)block);
			Console.ReadLine();
			for (int i = 0; i < 8; i++)
				Console.WriteLine($"game slot {i}: {Marshal.ReadInt64(block, 8 * i)}");
		}
	}
}
