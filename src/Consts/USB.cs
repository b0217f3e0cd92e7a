using System.Collections.Generic;
using LanroVel.Devices.Usb;

namespace LanroVel.Consts
{
    /// <summary>
    /// USB model numbers, names and series, and the USB devices CUSB opens.
    /// </summary>
    public static class USB
    {
        /// <summary>
        /// Model number -> model name, one entry per model the USBParameters.ModelValue setter
        /// handles; a number not listed is "Unknown" (ModelDesc). Names follow the model comments
        /// in that setter; "USB logger N" marks a model that has none.
        /// </summary>
        public static Dictionary<ushort, string> ProductIds = new Dictionary<ushort, string>
        {
            {1, "RC-4"},
            {17, "RTL-600"},
            {18, "RCW-800-T"},
            {19, "RMT-910"},
            {21, "TemMini"},
            {51, "Tem32S"},
            {55, "Rro31e"},
            {64, "RCL-300AT"},
            {65, "RCL-300AE"},
            {66, "USB logger 66"},
            {67, "USB logger 67"},
            {80, "RCL-300AE"},
            {257, "RC-4S"},
            {267, "Tem150"},
            {307, "Tem32Sed"},
            {513, "RC-4HC"},
            {4101, "TM -500"},
            {4113, "RTL-900"},
            {4116, "Tem20"},
            {4372, "Tem20H"},
            {8243, "Hum02S"},
            {8499, "Hum02Sed"},
            {12289, "TemLog5+"},
            {12290, "Weldania Pro"},
            {12293, "TEM 5PLUS"},
            {12294, "TEM 5 PLUS"},
            {12296, "RC-12"},
            {13064, "EL-USB-RT-TEST"},
            {13318, "TEM 10X"},
            {16392, "RC-5 PLUS(S)"},
            {16648, "RC-5L"},
            {16904, "RC-5S"},
            {17160, "RC-12 PLUS/TemLog15"},
            {17416, "RC-4 PLUS"},
            {17672, "RC-4PS"},
            {17928, "RC-5T"},
            {18184, "RC-5P"},
            {45072, "TemLog100"},
            {45073, "TemLog100 V"},
            {45074, "TemLog100 ULT"},
            {45075, "TemLog100 ULT UART"},
            {45090, "USB logger 45090"},
            {45091, "USB logger 45091"},
            {45092, "USB logger 45092"},
            {45093, "USB logger 45093"},
            {45094, "USB logger 45094"},
            {45216, "TemLog100"},
            {45472, "TemLog110"},
            {45984, "TemLog100 LCD"},
            {46240, "TemLog110 LCD"},
            {46496, "TLog200"},
            {46752, "TLog200T"},
            {47008, "TemLog100 LCD Internal"},
            {49313, "TLog200 HT"},
            {49569, "TLog200 HTsd"},
            {50081, "TLog200 ULT"},
            {50337, "TLog200 ULTsd"},
            {50593, "TLog200T HT"},
            {50849, "TLog200T HTsd"},
            // ModelDesc names it "GSP-8" while the PDF language is English.
            {53256, "GSP-8A"},
        };

        /// <summary>
        /// Series number -> its model numbers, read by the USBParameters series tests:
        /// 0 LogEt8 with its firmware groups 1 (RC-5 plus package), 2 (RC-5S package) and
        /// 3 (RC-4 Plus package), 4 RC-17, 5 TL-10, 6 TL-100, 7 LogEt5.
        /// </summary>
        public static Dictionary<int, List<int>> DeviceSeriesModelMap = new Dictionary<int, List<int>>
        {
            // RC-4, RC-4HC, RC-4PS, RC-4 PLUS, RC-5 PLUS(S), RC-5L, RC-5P, RC-5S, RC-12, EL-USB-RT-TEST
            {0, new List<int> { 1, 513, 17672, 17416, 16392, 16648, 18184, 16904, 12296, 13064 }},
            {1, new List<int> { 16392, 16648, 18184 }},
            {2, new List<int> { 16904 }},
            {3, new List<int> { 1, 513, 17672, 17416 }},
            // RTL-600, RTL-900, RCW-800-T
            {4, new List<int> { 17, 4113, 18 }},
            // TemLog100 (but 45216), TemLog110, TLog200
            {5, new List<int> { 45072, 45073, 45074, 45075, 45984, 47008, 45472, 46240,
                                46496, 46752, 49313, 49569, 50081, 50337, 50593, 50849 }},
            // TL100, the model of the silent upgrade to 2.0 (IsTlog100v15to20)
            {6, new List<int> { 45216 }},
            // RC-5T, TemLog15 (17160 from protocol 51; below it is RC-12 PLUS, not updated)
            {7, new List<int> { 17928, 17160 }},
        };

        /// <summary>
        /// USB devices (vendor id, product id) that CUSB opens, one UsbCommand each.
        /// </summary>
        public static List<DeviceID> SupportDevice = new List<DeviceID>
        {
            new DeviceID(0x1A86, 0xE0D8),
        };
    }
}
