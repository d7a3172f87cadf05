/*
 * Converts between structures and raw bytes through a temporary unmanaged block, using the
 * marshalled layout (MarshalAs sizes, sequential fields) rather than the managed one. Each call
 * allocates its own block and frees it in finally, even when marshalling throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Spectrophotometer.Models.Tools
{
    /// <summary>
    /// 结构体与字节数组互转（按 Marshal 布局）
    /// </summary>
    public static class StructHelper
    {
        /// <summary>
        /// 结构体转字节数组
        /// </summary>
        public static byte[] StructToBytes(object structure)
        {
            var bytes = new byte[Marshal.SizeOf(structure)];
            var ptr = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                // fDeleteOld is false because the block is freshly allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(structure, ptr, false);
                Marshal.Copy(ptr, bytes, 0, bytes.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }

        /// <summary>
        /// 字节数组转结构体；不足结构体长度的部分按 0 补齐，多余部分忽略
        /// </summary>
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            var size = Marshal.SizeOf(type);
            var buffer = new byte[size];
            // Copying into an exact-size buffer means the block is always filled completely and
            // the input is never read past its end.
            Array.Copy(bytes, buffer, Math.Min(size, bytes.Length));
            var ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(buffer, 0, ptr, size);
                // PtrToStructure creates a new managed object with its own arrays, so freeing the
                // block afterwards leaves the result valid.
                return Marshal.PtrToStructure(ptr, type);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
    }
}
