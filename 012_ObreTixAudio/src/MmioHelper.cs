using System.Runtime.InteropServices;

namespace ObreTix.Audio
{
    internal class MmioHelper
    {
        public struct MMCKINFO
        {
            public uint ckid;
            public int cksize;
            public uint fccType;
            public uint dwDataOffset;
            public uint dwFlags;
        }
        public struct MMIOINFO
        {
            // general fields
            public int dwFlags;
            public uint fccIOProc;
            public MMIOProc pIOProc;
            public uint wErrorRet;
            public int hTask;

            // fields maintained by MMIO functions during buffered I/O
            public int cchBuffer;
            public System.IntPtr pchBuffer;
            public System.IntPtr pchNext;
            public System.IntPtr pchEndRead;
            public System.IntPtr pchEndWrite;
            public int lBufOffset;

            // fields maintained by I/O procedure
            public int lDiskOffset;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public uint[] adwInfo;

            // other fields maintained by MMIO
            public uint dwReserved1;
            public uint dwReserved2;
            public int hmmio;
        }
        public delegate int MMIOProc(
          [In, Out] ref MMIOINFO lpmmioinfo, // address of structure with I/O information
          int uMsg,      // message
          int lParam1,   // parameter
          int lParam2    // parameter
        );

        public const int SEEK_SET = 0;
        public const int SEEK_CUR = 1;
        public const int SEEK_END = 2;

        public const int MMIOM_READ = 0; /* read */
        public const int MMIOM_WRITE = 1; /* write */
        public const int MMIOM_SEEK = 2; /* seek to a new position in file */
        public const int MMIOM_OPEN = 3; /* open file */
        public const int MMIOM_CLOSE = 4; /* close file */
        public const int MMIOM_WRITEFLUSH = 5; /* write and flush */

        public const string WinmmDll = "Winmm.dll";

        #region General constants

        public const int MMIO_RWMODE = 3;       // The file is opened for reading, writing, or both. 
        public const int MMIO_SHAREMODE = 112;  // A shared mode for opening the file. 
        public const int MMIO_CREATE = 4096;    // The function creates the file, even if it exists. 
        public const int MMIO_PARSE = 256;      // The function fills the szFileName member of the MMIOINFO structure with the fully qualified path name of the specified file. 
        public const int MMIO_DELETE = 512;     // The function deletes the specified file.
        public const int MMIO_EXIST = 16384;    // The function determines whether the file exists. 
        public const int MMIO_ALLOCBUF = 65536; // The function opens the file using an I/O buffer. 

        public const int MMIO_GETTEMP = 131072; // Undocumented

        public const int MMIO_DIRTY = 268435456; // Undocumented

        #endregion

        #region mmioOpen constants

        public const int MMIO_READ = 0x00000000;      /* open file for reading only */
        public const int MMIO_WRITE = 0x00000001;      /* open file for writing only */
        public const int MMIO_READWRITE = 0x00000002;      /* open file for reading and writing */
        public const int MMIO_COMPAT = 0x00000000;      /* compatibility mode */
        public const int MMIO_EXCLUSIVE = 0x00000010;      /* exclusive-access mode */
        public const int MMIO_DENYWRITE = 0x00000020;      /* deny writing to other processes */
        public const int MMIO_DENYREAD = 0x00000030;      /* deny reading to other processes */
        public const int MMIO_DENYNONE = 0x00000040;      /* deny nothing to other processes */
        public const int MMIO_FHOPEN = 0x0010;      /* keep file handle open */
        public const int MMIO_EMPTYBUF = 0x0010;      /* empty MMIO buffer */
        public const int MMIO_TOUPPER = 0x0010;      /* case insensitive search */

        public const int MMIO_INSTALLPROC = 0x00010000;      /* install MMIO I/O procedure */
        public const int MMIO_GLOBALPROC = 0x10000000;      /* install as global procedure */
        public const int MMIO_REMOVEPROC = 0x00020000;      /* remove MMIO I/O procedure */
        public const int MMIO_UNICODEPROC = 0x01000000;      /* install as UNICODE proc */
        public const int MMIO_FINDPROC = 0x00040000;      /* find and return MMIO I/O procedure */

        public const int MMIO_FINDCHUNK = 0x0010;      /* Undocumented (riff chunk?) */
        public const int MMIO_FINDRIFF = 0x0020;      /* Undocumented */
        public const int MMIO_FINDLIST = 0x0040;      /* Undocumented */
        public const int MMIO_CREATERIFF = 0x0020;      /* Undocumented */
        public const int MMIO_CREATELIST = 0x0040;      /* Undocumented */

        #endregion

        [DllImport(MmioHelper.WinmmDll)]
        public static extern MMIOProc mmioInstallIOProc(uint fccIOProc, MMIOProc pIOProc, int dwFlags);
        [DllImport(MmioHelper.WinmmDll)]
        public static extern int mmioAscend(int hmmio, ref MMCKINFO lpck, int wFlags);
        [DllImport(MmioHelper.WinmmDll)]
        public static extern int mmioDescend(int hmmio, ref MMCKINFO lpck, ref MMCKINFO lpckParent, int wFlags);
        [DllImport(MmioHelper.WinmmDll)]
        public static extern int mmioOpen(string szFilename, ref MMIOINFO lpmmioinfo, int dwOpenFlags);
        [DllImport(MmioHelper.WinmmDll)]
        public static extern int mmioRead(int hmmio, System.IntPtr pch, int cch);
        [DllImport(MmioHelper.WinmmDll)]
        public static extern int mmioClose(int hmmio, uint wFlags);
        [DllImport(MmioHelper.WinmmDll)]
        public static extern uint mmioStringToFOURCC(string sz, uint wFlags);
    }
}
