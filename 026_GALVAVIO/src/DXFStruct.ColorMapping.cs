/*
 * Builds a 255-entry table that maps DXF color indices to packed RGB values, and turns an RGB
 * value back into one of those indices. BuildColorMapping fills the shared m_ColorMapping field;
 * GetACI and ColorRefToIndex only read it, so the table must be built before either lookup is
 * called. GetACI does an exact linear search and returns 0 when nothing matches. ColorRefToIndex
 * calls it first and, on a miss, retries with each channel nudged one step up or down. The value 0
 * means "no index found" in both lookups, and slot 0 of the table is never searched.
 */
#region Imported Namespaces

using System;


#endregion

namespace GALVAVIO
{
    #region DXFStruct Object

    public partial class DXFStruct
    {
        /// <summary>
        /// Allocates the table only when it is missing or not 255 long, then writes fixed RGB
        /// values into slots 1 to 254. Slot 0 is never assigned here, so it stays black on a fresh
        /// array but keeps its old value when an existing 255-entry array is reused; the lookups
        /// skip it anyway. Several colors appear twice (red at 1 and 10, yellow at 2 and 50, green
        /// at 3 and 90, cyan at 4 and 130, blue at 5 and 170, magenta at 6 and 210, black at 7 and
        /// 250), which decides which index GetACI returns.
        /// </summary>
        private void BuildColorMapping()
        {
            // Reallocating only on a size mismatch lets repeated calls reuse the same array, since
            // the assignments below overwrite every slot except 0.
            if (m_ColorMapping == null || m_ColorMapping.Length != 255)
            {
                // 255 slots give indices 0 to 254.
                m_ColorMapping = new long[255];
                
                // Pre-filling with black gives every slot a defined value before the explicit
                // assignments run.
                for (int i = 0; i < m_ColorMapping.Length; i++)
                {
                    m_ColorMapping[i] = COLORREF(0, 0, 0);
                }    
            }

		    // Slots 1 to 9 hold the six primary and secondary colors, black, and two greys.
		    m_ColorMapping[1] = COLORREF(255, 0, 0);
            m_ColorMapping[2] = COLORREF(255, 255, 0);
            m_ColorMapping[3] = COLORREF(0, 255, 0);
            m_ColorMapping[4] = COLORREF(0, 255, 255);
            m_ColorMapping[5] = COLORREF(0, 0, 255);
            m_ColorMapping[6] = COLORREF(255, 0, 255);
            m_ColorMapping[7] = COLORREF(0, 0, 0);
            m_ColorMapping[8] = COLORREF(128, 128, 128);
            m_ColorMapping[9] = COLORREF(192, 192, 192);
            // From slot 10 to 249 the table runs in blocks of ten per hue, and the hue shifts from
            // one block to the next (red at 10, yellow at 50, green at 90, cyan at 130, blue at
            // 170, magenta at 210). Within a block, even slots hold the pure hue at brightness
            // 255, 165, 127, 76 and 38. The following odd slot holds a paler version at the same
            // brightness, e.g. 10 is (255,0,0) and 11 is (255,127,127).
            m_ColorMapping[10] = COLORREF(255, 0, 0);
            m_ColorMapping[11] = COLORREF(255,127,127);
            m_ColorMapping[12] = COLORREF(165,0,0);
            m_ColorMapping[13] = COLORREF(165,82,82);
            m_ColorMapping[14] = COLORREF(127,0,0);
            m_ColorMapping[15] = COLORREF(127,63,63);
            m_ColorMapping[16] = COLORREF(76,0,0);
            m_ColorMapping[17] = COLORREF(76,38,38);
            m_ColorMapping[18] = COLORREF(38,0,0);
            m_ColorMapping[19] = COLORREF(38,19,19);
            m_ColorMapping[20] = COLORREF(255,63,0);
            m_ColorMapping[21] = COLORREF(255,159,127);
            m_ColorMapping[22] = COLORREF(165,41,0);
            m_ColorMapping[23] = COLORREF(165,103,82);
            m_ColorMapping[24] = COLORREF(127,31,0);
            m_ColorMapping[25] = COLORREF(127,79,63);
            m_ColorMapping[26] = COLORREF(76,19,0);
            m_ColorMapping[27] = COLORREF(76,47,38);
            m_ColorMapping[28] = COLORREF(38,9,0);
            m_ColorMapping[29] = COLORREF(38,23,19);
            m_ColorMapping[30] = COLORREF(255,127,0);
            m_ColorMapping[31] = COLORREF(255,191,127);
            m_ColorMapping[32] = COLORREF(165,82,0);
            m_ColorMapping[33] = COLORREF(165,124,82);
            m_ColorMapping[34] = COLORREF(127,63,0);
            m_ColorMapping[35] = COLORREF(127,95,63);
            m_ColorMapping[36] = COLORREF(76,38,0);
            m_ColorMapping[37] = COLORREF(76,57,38);
            m_ColorMapping[38] = COLORREF(38,19,0);
            m_ColorMapping[39] = COLORREF(38,28,19);
            m_ColorMapping[40] = COLORREF(255,191,0);
            m_ColorMapping[41] = COLORREF(255,223,127);
            m_ColorMapping[42] = COLORREF(165,124,0);
            m_ColorMapping[43] = COLORREF(165,145,82);
            m_ColorMapping[44] = COLORREF(127,95,0);
            m_ColorMapping[45] = COLORREF(127,111,63);
            m_ColorMapping[46] = COLORREF(76,57,0);
            m_ColorMapping[47] = COLORREF(76,66,38);
            m_ColorMapping[48] = COLORREF(38,28,0);
            m_ColorMapping[49] = COLORREF(38,33,19);
            m_ColorMapping[50] = COLORREF(255,255,0);
            m_ColorMapping[51] = COLORREF(255,255,127);
            m_ColorMapping[52] = COLORREF(165,165,0);
            m_ColorMapping[53] = COLORREF(165,165,82);
            m_ColorMapping[54] = COLORREF(127,127,0);
            m_ColorMapping[55] = COLORREF(127,127,63);
            m_ColorMapping[56] = COLORREF(76,76,0);
            m_ColorMapping[57] = COLORREF(76,76,38);
            m_ColorMapping[58] = COLORREF(38,38,0);
            m_ColorMapping[59] = COLORREF(38,38,19);
            m_ColorMapping[60] = COLORREF(191,255,0);
            m_ColorMapping[61] = COLORREF(223,255,127);
            m_ColorMapping[62] = COLORREF(124,165,0);
            m_ColorMapping[63] = COLORREF(145,165,82);
            m_ColorMapping[64] = COLORREF(95,127,0);
            m_ColorMapping[65] = COLORREF(111,127,63);
            m_ColorMapping[66] = COLORREF(57,76,0);
            m_ColorMapping[67] = COLORREF(66,76,38);
            m_ColorMapping[68] = COLORREF(28,38,0);
            m_ColorMapping[69] = COLORREF(33,38,19);
            m_ColorMapping[70] = COLORREF(127,255,0);
            m_ColorMapping[71] = COLORREF(191,255,127);
            m_ColorMapping[72] = COLORREF(82,165,0);
            m_ColorMapping[73] = COLORREF(124,165,82);
            m_ColorMapping[74] = COLORREF(63,127,0);
            m_ColorMapping[75] = COLORREF(95,127,63);
            m_ColorMapping[76] = COLORREF(38,76,0);
            m_ColorMapping[77] = COLORREF(57,76,38);
            m_ColorMapping[78] = COLORREF(19,38,0);
            m_ColorMapping[79] = COLORREF(28,38,19);
            m_ColorMapping[80] = COLORREF(63,255,0);
            m_ColorMapping[81] = COLORREF(159,255,127);
            m_ColorMapping[82] = COLORREF(41,165,0);
            m_ColorMapping[83] = COLORREF(103,165,82);
            m_ColorMapping[84] = COLORREF(31,127,0);
            m_ColorMapping[85] = COLORREF(79,127,63);
            m_ColorMapping[86] = COLORREF(19,76,0);
            m_ColorMapping[87] = COLORREF(47,76,38);
            m_ColorMapping[88] = COLORREF(9,38,0);
            m_ColorMapping[89] = COLORREF(23,38,19);
            m_ColorMapping[90] = COLORREF(0,255,0);
            m_ColorMapping[91] = COLORREF(127,255,127);
            m_ColorMapping[92] = COLORREF(0,165,0);
            m_ColorMapping[93] = COLORREF(82,165,82);
            m_ColorMapping[94] = COLORREF(0,127,0);
            m_ColorMapping[95] = COLORREF(63,127,63);
            m_ColorMapping[96] = COLORREF(0,76,0);
            m_ColorMapping[97] = COLORREF(38,76,38);
            m_ColorMapping[98] = COLORREF(0,38,0);
            m_ColorMapping[99] = COLORREF(19,38,19);
            m_ColorMapping[100] = COLORREF(0,255,63);
            m_ColorMapping[101] = COLORREF(127,255,159);
            m_ColorMapping[102] = COLORREF(0,165,41);
            m_ColorMapping[103] = COLORREF(82,165,103);
            m_ColorMapping[104] = COLORREF(0,127,31);
            m_ColorMapping[105] = COLORREF(63,127,79);
            m_ColorMapping[106] = COLORREF(0,76,19);
            m_ColorMapping[107] = COLORREF(38,76,47);
            m_ColorMapping[108] = COLORREF(0,38,9);
            m_ColorMapping[109] = COLORREF(19,38,23);
            m_ColorMapping[110] = COLORREF(0,255,127);
            m_ColorMapping[111] = COLORREF(127,255,191);
            m_ColorMapping[112] = COLORREF(0,165,82);
            m_ColorMapping[113] = COLORREF(82,165,124);
            m_ColorMapping[114] = COLORREF(0,127,63);
            m_ColorMapping[115] = COLORREF(63,127,95);
            m_ColorMapping[116] = COLORREF(0,76,38);
            m_ColorMapping[117] = COLORREF(38,76,57);
            m_ColorMapping[118] = COLORREF(0,38,19);
            m_ColorMapping[119] = COLORREF(19,38,28);
            m_ColorMapping[120] = COLORREF(0,255,191);
            m_ColorMapping[121] = COLORREF(127,255,223);
            m_ColorMapping[122] = COLORREF(0,165,124);
            m_ColorMapping[123] = COLORREF(82,165,145);
            m_ColorMapping[124] = COLORREF(0,127,95);
            m_ColorMapping[125] = COLORREF(63,127,111);
            m_ColorMapping[126] = COLORREF(0,76,57);
            m_ColorMapping[127] = COLORREF(38,76,66);
            m_ColorMapping[128] = COLORREF(0,38,28);
            m_ColorMapping[129] = COLORREF(19,38,33);
            m_ColorMapping[130] = COLORREF(0,255,255);
            m_ColorMapping[131] = COLORREF(127,255,255);
            m_ColorMapping[132] = COLORREF(0,165,165);
            m_ColorMapping[133] = COLORREF(82,165,165);
            m_ColorMapping[134] = COLORREF(0,127,127);
            m_ColorMapping[135] = COLORREF(63,127,127);
            m_ColorMapping[136] = COLORREF(0,76,76);
            m_ColorMapping[137] = COLORREF(38,76,76);
            m_ColorMapping[138] = COLORREF(0,38,38);
            m_ColorMapping[139] = COLORREF(19,38,38);
            m_ColorMapping[140] = COLORREF(0,191,255);
            m_ColorMapping[141] = COLORREF(127,223,255);
            m_ColorMapping[142] = COLORREF(0,124,165);
            m_ColorMapping[143] = COLORREF(82,145,165);
            m_ColorMapping[144] = COLORREF(0,95,127);
            m_ColorMapping[145] = COLORREF(63,111,127);
            m_ColorMapping[146] = COLORREF(0,57,76);
            m_ColorMapping[147] = COLORREF(38,66,76);
            m_ColorMapping[148] = COLORREF(0,28,38);
            m_ColorMapping[149] = COLORREF(19,33,38);
            m_ColorMapping[150] = COLORREF(0,127,255);
            m_ColorMapping[151] = COLORREF(127,191,255);
            m_ColorMapping[152] = COLORREF(0,82,165);
            m_ColorMapping[153] = COLORREF(82,124,165);
            m_ColorMapping[154] = COLORREF(0,63,127);
            m_ColorMapping[155] = COLORREF(63,95,127);
            m_ColorMapping[156] = COLORREF(0,38,76);
            m_ColorMapping[157] = COLORREF(38,57,76);
            m_ColorMapping[158] = COLORREF(0,19,38);
            m_ColorMapping[159] = COLORREF(19,28,38);
            m_ColorMapping[160] = COLORREF(0,63,255);
            m_ColorMapping[161] = COLORREF(127,159,255);
            m_ColorMapping[162] = COLORREF(0,41,165);
            m_ColorMapping[163] = COLORREF(82,103,165);
            m_ColorMapping[164] = COLORREF(0,31,127);
            m_ColorMapping[165] = COLORREF(63,79,127);
            m_ColorMapping[166] = COLORREF(0,19,76);
            m_ColorMapping[167] = COLORREF(38,47,76);
            m_ColorMapping[168] = COLORREF(0,9,38);
            m_ColorMapping[169] = COLORREF(19,23,38);
            m_ColorMapping[170] = COLORREF(0,0,255);
            m_ColorMapping[171] = COLORREF(127,127,255);
            m_ColorMapping[172] = COLORREF(0,0,165);
            m_ColorMapping[173] = COLORREF(82,82,165);
            m_ColorMapping[174] = COLORREF(0,0,127);
            m_ColorMapping[175] = COLORREF(63,63,127);
            m_ColorMapping[176] = COLORREF(0,0,76);
            m_ColorMapping[177] = COLORREF(38,38,76);
            m_ColorMapping[178] = COLORREF(0,0,38);
            m_ColorMapping[179] = COLORREF(19,19,38);
            m_ColorMapping[180] = COLORREF(63,0,255);
            m_ColorMapping[181] = COLORREF(159,127,255);
            m_ColorMapping[182] = COLORREF(41,0,165);
            m_ColorMapping[183] = COLORREF(103,82,165);
            m_ColorMapping[184] = COLORREF(31,0,127);
            m_ColorMapping[185] = COLORREF(79,63,127);
            m_ColorMapping[186] = COLORREF(19,0,76);
            m_ColorMapping[187] = COLORREF(47,38,76);
            m_ColorMapping[188] = COLORREF(9,0,38);
            m_ColorMapping[189] = COLORREF(23,19,38);
            m_ColorMapping[190] = COLORREF(127,0,255);
            m_ColorMapping[191] = COLORREF(191,127,255);
            m_ColorMapping[192] = COLORREF(82,0,165);
            m_ColorMapping[193] = COLORREF(124,82,165);
            m_ColorMapping[194] = COLORREF(63,0,127);
            m_ColorMapping[195] = COLORREF(95,63,127);
            m_ColorMapping[196] = COLORREF(38,0,76);
            m_ColorMapping[197] = COLORREF(57,38,76);
            m_ColorMapping[198] = COLORREF(19,0,38);
            m_ColorMapping[199] = COLORREF(28,19,38);
            m_ColorMapping[200] = COLORREF(191,0,255);
            m_ColorMapping[201] = COLORREF(223,127,255);
            m_ColorMapping[202] = COLORREF(124,0,165);
            m_ColorMapping[203] = COLORREF(145,82,165);
            m_ColorMapping[204] = COLORREF(95,0,127);
            m_ColorMapping[205] = COLORREF(111,63,127);
            m_ColorMapping[206] = COLORREF(57,0,76);
            m_ColorMapping[207] = COLORREF(66,38,76);
            m_ColorMapping[208] = COLORREF(28,0,38);
            m_ColorMapping[209] = COLORREF(33,19,38);
            m_ColorMapping[210] = COLORREF(255,0,255);
            m_ColorMapping[211] = COLORREF(255,127,255);
            m_ColorMapping[212] = COLORREF(165,0,165);
            m_ColorMapping[213] = COLORREF(165,82,165);
            m_ColorMapping[214] = COLORREF(127,0,127);
            m_ColorMapping[215] = COLORREF(127,63,127);
            m_ColorMapping[216] = COLORREF(76,0,76);
            m_ColorMapping[217] = COLORREF(76,38,76);
            m_ColorMapping[218] = COLORREF(38,0,38);
            m_ColorMapping[219] = COLORREF(38,19,38);
            m_ColorMapping[220] = COLORREF(255,0,191);
            m_ColorMapping[221] = COLORREF(255,127,223);
            m_ColorMapping[222] = COLORREF(165,0,124);
            m_ColorMapping[223] = COLORREF(165,82,145);
            m_ColorMapping[224] = COLORREF(127,0,95);
            m_ColorMapping[225] = COLORREF(127,63,111);
            m_ColorMapping[226] = COLORREF(76,0,57);
            m_ColorMapping[227] = COLORREF(76,38,66);
            m_ColorMapping[228] = COLORREF(38,0,28);
            m_ColorMapping[229] = COLORREF(38,19,33);
            m_ColorMapping[230] = COLORREF(255,0,127);
            m_ColorMapping[231] = COLORREF(255,127,191);
            m_ColorMapping[232] = COLORREF(165,0,82);
            m_ColorMapping[233] = COLORREF(165,82,124);
            m_ColorMapping[234] = COLORREF(127,0,63);
            m_ColorMapping[235] = COLORREF(127,63,95);
            m_ColorMapping[236] = COLORREF(76,0,38);
            m_ColorMapping[237] = COLORREF(76,38,57);
            m_ColorMapping[238] = COLORREF(38,0,19);
            m_ColorMapping[239] = COLORREF(38,19,28);
            m_ColorMapping[240] = COLORREF(255,0,63);
            m_ColorMapping[241] = COLORREF(255,127,159);
            m_ColorMapping[242] = COLORREF(165,0,41);
            m_ColorMapping[243] = COLORREF(165,82,103);
            m_ColorMapping[244] = COLORREF(127,0,31);
            m_ColorMapping[245] = COLORREF(127,63,79);
            m_ColorMapping[246] = COLORREF(76,0,19);
            m_ColorMapping[247] = COLORREF(76,38,47);
            m_ColorMapping[248] = COLORREF(38,0,9);
            m_ColorMapping[249] = COLORREF(38,19,23);
            // Slots 250 to 254 are a grey ramp that starts at black and rises by about 45 per
            // step; 250 is also where GetACI sends black.
            m_ColorMapping[250] = COLORREF(0,0,0);
            m_ColorMapping[251] = COLORREF(45,45,45);
            m_ColorMapping[252] = COLORREF(91,91,91);
            m_ColorMapping[253] = COLORREF(137,137,137);
            m_ColorMapping[254] = COLORREF(183,183,183);
        }

        /// <summary>
        /// Returns the lowest table index from 1 to 254 whose value equals NORRITIXColor exactly,
        /// or 0 when none does. Because the scan stops at the first hit, duplicated colors resolve
        /// to the lower slot: (255,0,0) gives 1, never 10. Black is the exception and is reported
        /// as 250 instead of 7. A null m_ColorMapping throws here, so BuildColorMapping must have
        /// run first.
        /// </summary>
        private long GetACI(long NORRITIXColor)
        {
            // 0 is the not-found result that ColorRefToIndex tests for; it cannot be confused with
            // a real match because the loop starts at 1.
            long    aci = 0;
            int     index = 0;

            // Starting at 1 means whatever slot 0 holds can never be returned.
            for (index = 1; index < m_ColorMapping.Length; index++)
            {
                // The comparison is on the whole packed long, so a difference in any bit,
                // including bits above the three channel bytes, prevents a match.
                if (m_ColorMapping[index] == NORRITIXColor)
                {
                    aci = index;

                    // Black first matches at slot 7; the else branch replaces that with 250, the
                    // black entry at the start of the grey ramp.
                    if (NORRITIXColor != COLORREF(0, 0, 0))
                    {
                        break;
                    }
                    else
                    {
                        aci = 250;

                        break;
                    }
                }
            }

            // Still 0 when the loop ended without a match.
            return aci;
        }

        /// <summary>
        /// Maps an RGB value to a table index while tolerating an off-by-one error in each channel.
        /// An exact GetACI lookup comes first. On a miss it builds three candidates per channel
        /// (the value, one higher, one lower) and tries all 27 combinations, with red in the outer
        /// loop, then green, then blue, taking the first that matches. Returns 0 if none of them is
        /// in the table.
        /// </summary>
        private long ColorRefToIndex(long NORRITIXColor)
        {
            // Help Out DXF Viewers that has a Difficult time rendering RGB colors.

            long        aci = GetACI(NORRITIXColor);

            // Only a miss starts the neighbour search; an exact hit, including black mapped to
            // 250, is returned unchanged.
            if (aci == 0)       // Our Simple RGB - ACI color mapping can't find the exact color.
            {
                // The masks take red from the lowest byte, green from the second and blue from the
                // third, so matching only works if COLORREF packs its channels in that order; bits
                // above the third byte are ignored.
                long        redComponent = NORRITIXColor & 0x000000FF;
                long        greenComponent = NORRITIXColor & 0x0000FF00;
                long        blueComponent = NORRITIXColor & 0x00FF0000;

                // Shifting moves each channel down to the range 0..255 so the byte casts below
                // keep its value.
                greenComponent = greenComponent >> 8;
                greenComponent = greenComponent & 0x000000FF;

                blueComponent = blueComponent >> 16;
                blueComponent = blueComponent & 0x000000FF;

                byte        redByte = (byte)redComponent;
                byte        greenByte = (byte)greenComponent;
                byte        blueByte = (byte)blueComponent;

                // Neighbours are clamped at the ends of the byte range: 255 has no higher
                // neighbour, so the increment repeats 255 instead of wrapping to 0.
                byte        redByteInc = redByte < 255 ? (byte)(redByte + 1) : redByte;
                byte        greenByteInc = greenByte < 255 ? (byte)(greenByte + 1) : greenByte;
                byte        blueByteInc = blueByte < 255 ? (byte)(blueByte + 1) : blueByte;

                // Likewise 0 has no lower neighbour, so the decrement repeats 0 instead of
                // wrapping to 255, and an edge channel just retries a duplicate value.
                byte        redByteDec = redByte > 0 ? (byte)(redByte - 1) : redByte;
                byte        greenByteDec = greenByte > 0 ? (byte)(greenByte - 1) : greenByte;
                byte        blueByteDec = blueByte > 0 ? (byte)(blueByte - 1) : blueByte;

                // Each array lists the original value first, then +1, then -1. Candidates that
                // keep red unchanged are therefore tried before any that change it, and +1 before
                // -1; the same order holds for green within each red and for blue within each
                // green. The first combination is the unchanged color, which repeats the exact
                // lookup that already failed.
                byte[]      redArray = { redByte, redByteInc, redByteDec };
                byte[]      greenArray = { greenByte, greenByteInc, greenByteDec };
                byte[]      blueArray = { blueByte, blueByteInc, blueByteDec };

                // Find a color that is possibly close enough.

                for (int i = 0; i < redArray.Length; i++)
                {
                    for (int j = 0; j < greenArray.Length; j++)
                    {
                        for (int k = 0; k < blueArray.Length; k++)
                        {
                            // Worked example: for (128,129,127) the exact lookup fails. With red
                            // 128, green 129 and then 130 are tried with blues 127, 128 and 126,
                            // and all miss. Green 128 with blue 127 also misses, but blue 128 hits
                            // slot 8 (128,128,128), so 8 is returned.
                            aci = GetACI(COLORREF(redArray[i], greenArray[j], blueArray[k]));

                            // A break leaves only its own loop, so the same test is repeated at
                            // each level to stop all three loops as soon as a match is found.
                            if (aci != 0)
                            {
                                break;
                            }
                        }

                        if (aci != 0)
                        {
                            break;
                        }
                    }

                    if (aci != 0)
                    {
                        break;
                    }
                }
            }

            // The result is the exact index, the first matching neighbour in the search order, or
            // 0 when the color and all its one-step neighbours are absent from the table.
            return aci;
        }
    }

    #endregion
}
