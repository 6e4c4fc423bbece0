/*
 * Declares the cm library's open and close entry points, which take a pointer to the empty cm_t
 * struct, plus allocation helpers over NativeMemory.
 */
using System;
using System.Runtime.InteropServices;

namespace SeltaVel
{
	internal struct cm_t
	{
	}

	unsafe internal static class NativeMethods
	{
		public static void* @new(UInt64 size)
		{
			return NativeMemory.Alloc((UIntPtr)size);
		}

		public static void delete(void* p)
		{
			NativeMemory.Free(p);
		}

		[DllImport("cm")]
		public static extern Int32 cm_open(cm_t* pdev, Int32 index);

		[DllImport("cm")]
		public static extern Int32 cm_close(cm_t* pdev);
	}
}
