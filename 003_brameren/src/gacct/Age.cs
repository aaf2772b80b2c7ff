using System.Runtime.InteropServices;

namespace brameren.gacct
{
    #region Table Structures
    [StructLayout(LayoutKind.Sequential)]
    public struct Age
    {
        /// <summary>
        /// The age the server worked out from the birth date sent.
        /// </summary>
        public int age;
    }
    #endregion
}
