using System.Runtime.InteropServices;

namespace brameren.Payment
{

    /// <summary>A header.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Header
    {
        /// <summary>
        /// Each section's size comes from native code, so native code can grow the structs without
        /// breaking older readers.
        /// </summary>
        public uint headerSize;
        public uint metaSize;

        /// <summary>
        /// contentSize is the stride between rows, which can be larger than the managed struct
        /// size.
        /// </summary>
        public uint contentSize;
        public uint contentCount;

        /// <summary>
        /// dataBlock is an array of dataBlockCount native pointers, presumably the string storage
        /// the rows refer to. It is freed after the rows are copied.
        /// </summary>
        public uint dataBlockCount;
        public System.IntPtr dataBlock;
    }

    /// <summary>An allocator.</summary>
    /// <typeparam name="MetaData">Type of the meta data.</typeparam>
    /// <typeparam name="ContentType">Type of the content type.</typeparam>
    public class Allocator<MetaData, ContentType>
    {
        /// <summary>
        /// Takes ownership of ptr. It copies out the header, meta and rows, then frees the strings,
        /// the pointer table and the block itself. The pointer must not be used again afterwards.
        /// </summary>
        public Allocator(System.IntPtr ptr)
        {
            System.IntPtr cur = ptr;
            Header h = (Header)Marshal.PtrToStructure(cur, typeof(Header));

            // Offsets come from the header and not from Marshal.SizeOf, so the layout sizes set by
            // native code win.
            cur = cur + (int)h.headerSize;
            Meta = (MetaData)Marshal.PtrToStructure(cur, typeof(MetaData));

            cur = cur + (int)h.metaSize;

            Contents = new ContentType[h.contentCount];
            for (int i = 0; i < h.contentCount; i++)
            {
                // Example: with contentSize 48, row 2 starts 96 bytes after the meta.
                System.IntPtr p = cur + (int)h.contentSize * i;
                // The LPStr strings are copied into managed strings here, and that is why the
                // native buffers can be freed afterwards.
                Contents[i] = (ContentType)Marshal.PtrToStructure(p, typeof(ContentType));
            }

            for (int i = 0; i < h.dataBlockCount; i++)
            {
                System.IntPtr p = h.dataBlock + System.IntPtr.Size * i;
                // The block must have been allocated so that FreeHGlobal can release it.
                Marshal.FreeHGlobal(Marshal.ReadIntPtr(p));
            }

            // The table is freed only after every entry in it has been released.
            Marshal.FreeHGlobal(h.dataBlock);
            Marshal.FreeHGlobal(ptr);
        }

        /// <summary>Gets or sets the meta.</summary>
        /// <value>The meta.</value>
        public MetaData Meta {
            get;
            protected set;
        }

        /// <summary>Gets or sets the contents.</summary>
        /// <value>The contents.</value>
        public ContentType[] Contents {
            get;
            protected set;
        }

        /// <summary>Gets the length.</summary>
        /// <value>The length.</value>
        public int Length { get { return Contents.Length; } }

        /// <summary>Gets the indexer.</summary>
        /// <returns>A Content Type</returns>
        /// <param name="index">Zero-based index of the.</param>
        public ContentType this[int index] { get { return Contents[index]; } }
    }
}
