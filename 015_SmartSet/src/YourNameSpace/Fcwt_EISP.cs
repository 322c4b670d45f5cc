using System;
using System.Runtime.InteropServices;
using System.IO;

namespace YourNameSpace
{
    public class FileHeaderAPI
    {
        /// <summary>
        /// Native entry point; strings are marshalled as ANSI and the header struct is passed by
        /// value using the stdcall convention.
        /// </summary>
        [DllImport("HHU_FileHeader", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int AddFileHeaderToFile(
            // имя исходного
            string sourceFileName,      
            // имя конечного                                  
            string destinationFileName, 
            // параметры заголовка
            HeaderStructure headerParameters);

        // формат заголовка
        public struct HeaderStructure 
        {
            public UInt16 FileFormat;      // формат файла
            public Byte   MainVer;         //версия кода
            public Byte   SubVer;          //версия файла
            public Byte   FlagCompression; // признак компрессии
            public Byte   FlagEncryption;  // признак шифрования
        };

       
    }

    public class AddEISPFileHeader
    {
        public static int AddFileHeaderToFile(
            string sourceFileName,      // имя исходного файла
            string destinationFileName, // имя конечного файла
            FileHeaderAPI.HeaderStructure headerParameters) // параметры заголовка
        {
            // Checked before the native call so a missing destination directory returns 1 rather
            // than whatever the library would report.
            if (!Directory.Exists(Path.GetDirectoryName(destinationFileName)))
            {
                // возвращаешь ошибку, директории конечного файла не существует
                return 1;
            }

            // Missing source file returns 2; any other value comes straight from the native
            // library.
            if (!File.Exists(sourceFileName))
            {
                return 2;
            }

            return FileHeaderAPI.AddFileHeaderToFile(sourceFileName, destinationFileName, headerParameters);
        }
    }
}
