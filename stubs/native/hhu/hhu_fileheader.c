/* Stands in for HHU_FileHeader.dll as 015/src/YourNameSpace/Fcwt_EISP.cs declares it: AddFileHeaderToFile writes
   the header structure, as the C# struct lays it out (FileFormat little-endian, then MainVer, SubVer,
   FlagCompression, FlagEncryption), and after it the whole source file, to the destination file.
   Returns 0 on success, 3 when the source can't be read, 4 when the destination can't be written. */
#include <stdint.h>
#include <stdio.h>

typedef struct
{
    uint16_t FileFormat;
    uint8_t MainVer, SubVer, FlagCompression, FlagEncryption;
} HeaderStructure;

int AddFileHeaderToFile(const char *sourceFileName, const char *destinationFileName, HeaderStructure header)
{
    unsigned char head[6] = { header.FileFormat & 0xFF, header.FileFormat >> 8, header.MainVer, header.SubVer,
                              header.FlagCompression, header.FlagEncryption };
    unsigned char buf[4096];
    size_t n;
    int ret = 0;
    FILE *in = fopen(sourceFileName, "rb"), *out;
    if (!in)
        return 3;
    if (!(out = fopen(destinationFileName, "wb")))
    {
        fclose(in);
        return 4;
    }
    if (fwrite(head, 1, sizeof head, out) != sizeof head)
        ret = 4;
    while (!ret && (n = fread(buf, 1, sizeof buf, in)) > 0)
        if (fwrite(buf, 1, n, out) != n)
            ret = 4;
    if (!ret && ferror(in))
        ret = 3;
    fclose(in);
    if (fclose(out) != 0 && !ret)
        ret = 4;
    return ret;
}
