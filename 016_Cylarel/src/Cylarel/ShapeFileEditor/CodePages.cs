namespace Cylarel.ShapeFileEditor
{
    /// <summary>
    /// Language driver byte values; Ignored (0) means no code page is given and the members cast
    /// directly to and from that byte.
    /// </summary>
    public enum CodePages
    {
        Ignored = 0x00,
        /// <summary>
        /// DOS USA - code page 437
        /// </summary>
        US_MSDOS = 0x01,
        /// <summary>
        /// DOS Multilingual - code page 850
        /// </summary>
        International_MSDOS = 0x02,
        /// <summary>
        /// Windows ANSI -  code page 1252
        /// </summary>
        Windows_ANSI = 0x03,
        /// <summary>
        /// Standard Macintosh
        /// </summary>
        Standard_Macintosh = 0x04,
        /// <summary>
        /// EE MS-DOS - code page 852
        /// </summary>
        Eastern_European_MSDOS = 0x64,
        /// <summary>
        /// Russian MS-DOS - code page 866
        /// </summary>
        Russian_MSDOS = 0x65,
        /// <summary>
        /// Nordic MS-DOS - code page 865
        /// </summary>
        Nordic_MSDOS = 0x66,
        /// <summary>
        /// Icelandic MS-DOS
        /// </summary>
        Icelandic_MSDOS = 0x67,
        /// <summary>
        /// Czech MS-KAMENICKY - code page 895
        /// </summary>
        Czech_MSDOS = 0x68,
        /// <summary>
        /// Polish MS-DOS - code page 790
        /// </summary>
        Polish_MSDOS = 0x69,
        /// <summary>
        /// Greek MS-DOS (437G)
        /// </summary>
        Greek_MSDOS_437G = 0x6A,
        /// <summary>
        /// Turkish MS-DOS - code page 857
        /// </summary>
        Turkish_MSDOS_857 = 0x6B,
        /// <summary>
        /// Russian Macintosh
        /// </summary>
        Russian_Macintosh = 0x96,
        /// <summary>
        /// Eastern European Macintosh
        /// </summary>
        Eastern_European_Macintosh = 0x97,
        /// <summary>
        /// Greek Macintosh
        /// </summary>
        Greek_Macintosh = 0x98,
        /// <summary>
        /// 0xC8 marks the Windows code page 1250 entry, as the member's name shows.
        /// </summary>
        Turkish_MSDOS_1250 = 0xC8,
        Russian_Windows = 0xC9,
        /// <summary>
        /// Turkish Windows
        /// </summary>
        Turkish_Windows = 0xCA,
        Greek_Windows = 0xCB
    }
}
