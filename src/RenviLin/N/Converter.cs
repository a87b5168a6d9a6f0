using System;
using System.Runtime.InteropServices;

namespace RenviLin.N
{
    /// <summary>
    /// Turns the wire structs into bytes and back by marshalling, so their StructLayout decides
    /// the byte layout.
    /// </summary>
    public static class Converter
    {
        public static byte[] ObjectToByteArray(object obj)
        {
            int size = Marshal.SizeOf(obj);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(obj, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }

        /// <summary>
        /// A shorter array leaves the remaining fields zero; extra bytes are ignored.
        /// </summary>
        public static T ByteArrayToObject<T>(byte[] bytes) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(new byte[size], 0, ptr, size);
                Marshal.Copy(bytes, 0, ptr, Math.Min(size, bytes.Length));
                return (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
    }
}
