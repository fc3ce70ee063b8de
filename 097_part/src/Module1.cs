internal partial class Module1 {
  /// <summary>
  /// Releases a block through GDI+'s own free routine, so the block must come from GdipAlloc (as
  /// aaj returns) and not from another allocator. aak does exactly the same.
  /// </summary>
  internal static unsafe void aai(void* in_pVoid) {
    GdipFree(in_pVoid);
  }
  /// <summary>
  /// Allocates through GdipAlloc; the result is released with aai or aak.
  /// </summary>
  internal static unsafe void* aaj(uint in_size) {
    return GdipAlloc(in_size);
  }
  internal static unsafe void aak(void* in_pVoid) {
    GdipFree(in_pVoid);
  }
  /// <summary>
  /// Copies the two floats at offsets 0 and 4 from size into self and returns self, so the call can
  /// be chained like an assignment. aam, aan and aao copy the same two-word layout as ints or
  /// floats.
  /// </summary>
  internal static unsafe global::Gdiplus.SizeF* aal(global::Gdiplus.SizeF* self, global::Gdiplus.SizeF* size) {
    *(float*)self = *(float*)size;
    *(float*)((nint)self + 4) = *(float*)((nint)size + 4);
    return self;
  }
  internal static unsafe global::Gdiplus.Size* aam(global::Gdiplus.Size* self, global::Gdiplus.Size* size) {
    *(int*)self = *(int*)size;
    *(int*)((nint)self + 4) = *(int*)((nint)size + 4);
    return self;
  }
  internal static unsafe global::Gdiplus.PointF* aan(global::Gdiplus.PointF* self, global::Gdiplus.PointF* point) {
    *(float*)self = *(float*)point;
    *(float*)((nint)self + 4) = *(float*)((nint)point + 4);
    return self;
  }
  internal static unsafe global::Gdiplus.Point* aao(global::Gdiplus.Point* self, global::Gdiplus.Point* point) {
    *(int*)self = *(int*)point;
    *(int*)((nint)self + 4) = *(int*)((nint)point + 4);
    return self;
  }
  /// <summary>
  /// Stores any non-Ok status in the int at offset 8 of the image and returns it. An Ok status
  /// leaves the stored value alone, so an earlier failure stays recorded after later successes.
  /// </summary>
  internal static unsafe global::Gdiplus.Status aaq(global::Gdiplus.Image* self, global::Gdiplus.Status status) {
    global::Gdiplus.Status result;
    if (status != global::Gdiplus.Status.Ok) {
      *(int*)((nint)self + 8) = (int)status;
      result = status;
    } else {
      result = global::Gdiplus.Status.Ok;
    }
    return result;
  }
  /// <summary>
  /// Zeroes the handle word at offset 0 before cloning so it reads as null if GdipCloneStringFormat
  /// writes nothing. The clone reads the source's handle from offset 0, writes the new handle into
  /// self's offset 0, and keeps the returned status at offset 4.
  /// </summary>
  internal static unsafe global::Gdiplus.StringFormat* aas(global::Gdiplus.StringFormat* self, global::Gdiplus.StringFormat* source) {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = (int)GdipCloneStringFormat((global::Gdiplus.GpStringFormat*)*(int*)source, (global::Gdiplus.GpStringFormat**)self);
    return self;
  }
  /// <summary>
  /// Stores the native path pointer in offset 0 as a 32-bit value, the same slot that later calls
  /// read as the handle.
  /// </summary>
  internal static unsafe void aau(global::Gdiplus.GraphicsPath* self, global::Gdiplus.GpPath* nativePath) {
    *(int*)self = (int)nativePath;
  }
  /// <summary>
  /// Same rule as aaq, but a graphics path keeps its last failure at offset 4 rather than 8.
  /// </summary>
  internal static unsafe global::Gdiplus.Status aav(global::Gdiplus.GraphicsPath* self, global::Gdiplus.Status status) {
    global::Gdiplus.Status result;
    if (status != global::Gdiplus.Status.Ok) {
      *(int*)((nint)self + 4) = (int)status;
      result = status;
    } else {
      result = global::Gdiplus.Status.Ok;
    }
    return result;
  }
  /// <summary>
  /// Passes the native handle at offset 4 to GdipSaveImageToFile. A failing status is recorded at
  /// offset 8 and returned, following the same rule as aaq.
  /// </summary>
  internal static unsafe global::Gdiplus.Status aay(global::Gdiplus.Image* self, char* filename, _GUID* clsidEncoder, global::Gdiplus.EncoderParameters* encoderParams) {
    global::Gdiplus.Status status = GdipSaveImageToFile((global::Gdiplus.GpImage*)*(int*)((nint)self + 4), filename, clsidEncoder, encoderParams);
    global::Gdiplus.Status result;
    if (status != global::Gdiplus.Status.Ok) {
      *(int*)((nint)self + 8) = (int)status;
      result = status;
    } else {
      result = global::Gdiplus.Status.Ok;
    }
    return result;
  }
  /// <summary>
  /// Writes the native image handle into offset 4, the slot that aay passes to GDI+.
  /// </summary>
  internal static unsafe void aaz(global::Gdiplus.Image* self, global::Gdiplus.GpImage* nativeImage) {
    *(int*)((nint)self + 4) = (int)nativeImage;
  }
  /// <summary>
  /// First half of the encoder query: it reports how many encoders exist and how many bytes their
  /// descriptions need. A caller allocates that many bytes before calling abe.
  /// </summary>
  internal static unsafe global::Gdiplus.Status abd(uint* numEncoders, uint* size) {
    return GdipGetImageEncodersSize(numEncoders, size);
  }
  /// <summary>
  /// Fills encoders with numEncoders entries; size must be the byte count that abd reported for the
  /// same call sequence.
  /// </summary>
  internal static unsafe global::Gdiplus.Status abe(uint numEncoders, uint size, global::Gdiplus.ImageCodecInfo* encoders) {
    return GdipGetImageEncoders(numEncoders, size, encoders);
  }
  /// <summary>
  /// A negative HRESULT is a failure and is raised through _com_issue_error. Zero and positive
  /// success codes pass through silently.
  /// </summary>
  internal static void abf(int hr) {
    if (hr < 0) {
      _com_issue_error(hr);
    }
  }
  /// <summary>
  /// VariantInit runs first so that VariantCopy finds a valid empty variant in self. A failing
  /// HRESULT from the copy is raised, and on success self is returned.
  /// </summary>
  internal static unsafe global::_variant_t* abj(global::_variant_t* self, global::_variant_t* varSrc) {
    VariantInit((tagVARIANT*)self);
    int hr = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
    if (hr < 0) {
      _com_issue_error(hr);
    }
    return self;
  }
  /// <summary>
  /// Parses "#" followed by eight hex digits into a packed uint, with the first digit in the top
  /// nibble. For example, "#FF000080" gives 0xFF000080. A null pointer, a string shorter than nine
  /// characters or a missing '#' returns 0, and any non-hex character counts as digit 0.
  /// </summary>
  internal static unsafe uint acb(char* pszColor) {
    uint color = 0U;
    if (pszColor == null) {
      return 0U;
    }
    char* end = pszColor;
    if (*pszColor != '\0') {
      do {
        end++;
      } while (*end != '\0');
    }
    int length = (int)(end - pszColor);
    if (length >= 9 && *pszColor == '#') {
      char* digit = pszColor + 1;
      // The shift starts at 28 and drops by 4 while it is at least -4, so nine characters are
      // read. For a nine-character string the ninth read is the terminator, which adds 0.
      int shift = 28;
      do {
        char c = *digit;
        uint value = 0U;
        if (c >= '0' && c <= '9') {
          value = (uint)(c - '0');
        } else if (c >= 'A' && c <= 'F') {
          value = (uint)(c - 'A' + 10);
        } else if (c >= 'a' && c <= 'f') {
          value = (uint)(c - 'a' + 10);
        }
        color = (value << (shift & 31)) + color;
        digit++;
        shift -= 4;
      } while (shift >= -4);
      return color;
    }
    return 0U;
  }
  /// <summary>
  /// Converts a plain decimal string such as "-3.25" into a double. The sign is stripped first; the
  /// integer part comes from _wtoi, and the fraction is its own _wtoi value divided by 10 to the
  /// power of its digit count. For "1.05", the fraction is 5 / 100 = 0.05.
  /// </summary>
  internal static unsafe double acc(char* pszDouble) {
    int hCount = 0;
    char* end = pszDouble;
    char firstChar = *pszDouble;
    if (firstChar != '\0') {
      do {
        end++;
      } while (*end != '\0');
    }
    int length = (int)(end - pszDouble);
    bool negative = false;
    // Stripping '-' before conversion keeps the sign of values like "-0.5": the integer part "0"
    // is itself zero, so the sign is reapplied at the end.
    if (length > 0 && firstChar == '-') {
      negative = true;
      pszDouble++;
    }
    for (int pos = 0; pos < length && isdigit(pszDouble[pos]) != 0; ++pos)
      ++hCount;
    int eCount = 0;
    bool hasFraction = false;
    if (pszDouble[hCount] == '.') {
      int pos = hCount + 1;
      if (pos < length) {
        while (pos < length && isdigit(pszDouble[pos]) != 0) {
          ++eCount;
          ++pos;
        }
        // If a digit run after the point is followed by 'e' or 'E', the whole value is rejected as
        // 0.0, so exponent notation is not supported.
        if (pos < length) {
          char next = pszDouble[eCount + hCount + 1];
          if (next == 'e' || next == 'E')
            return 0.0;
        }
        hasFraction = eCount != 0;
      }
    }
    // No '.' or no digits after it means an integer-only conversion, for example "42." gives 42.
    if (!hasFraction) {
      double d1 = (double)_wtoi(pszDouble);
      return negative ? -d1 : d1;
    }
    double d2 = (double)_wtoi(wcschr(pszDouble, '.') + 1);
    int divisor = 1;
    if (eCount > 0)
    {
      for (int index = eCount; index > 0; --index)
        divisor *= 10;
    }
    double value = (double)_wtoi(pszDouble) + d2 / (double)divisor;
    return negative ? -value : value;
  }
  /// <summary>
  /// Skips over characters that can belong to a number (digits, '.', 'e', 'E', '-') and returns a
  /// pointer to the first character that cannot. It returns null if the string ends first. '+' is
  /// not in the set, so the scan stops at it.
  /// </summary>
  internal static unsafe char* getNext(char* parameter) {
    char c = *parameter;
    while (c != '\0') {
      if (c != '.' && c != 'e' && c != 'E' && c != '-' && isdigit(c) == 0)
        return parameter;
      parameter++;
      c = *parameter;
    }
    return null;
  }
  /// <summary>
  /// Tears down a CommandData by releasing the double vector that lives at offset 4. The int at
  /// offset 0 needs no cleanup.
  /// </summary>
  internal static unsafe void acf(XamlCanvasData.CommandData* self) {
    ahp((global::std.bl*)((nint)self + 4));
  }
  /// <summary>
  /// Copy-constructs a CommandData: the int at offset 0 is copied directly, and the vector at
  /// offset 4 is built from other's vector through the two-argument aep.
  /// </summary>
  internal static unsafe XamlCanvasData.CommandData* abo(XamlCanvasData.CommandData* self, XamlCanvasData.CommandData* other) {
    *(int*)self = *(int*)other;
    aep((global::std.bl*)((nint)self + 4), (global::std.bl*)((nint)other + 4));
    return self;
  }
  /// <summary>
  /// Releases the shape vector at offset 16. The four floats before it need no cleanup.
  /// </summary>
  internal static unsafe void adh(XamlCanvasData* self) {
    aij((global::std.bo*)((nint)self + 16));
  }
  /// <summary>
  /// Copies the four floats at offsets 0 to 12, then builds the shape vector at offset 16 from
  /// other's through the two-argument afc.
  /// </summary>
  internal static unsafe XamlCanvasData* abq(XamlCanvasData* self, XamlCanvasData* other) {
    *(float*)self = *(float*)other;
    *(float*)((nint)self + 4) = *(float*)((nint)other + 4);
    *(float*)((nint)self + 8) = *(float*)((nint)other + 8);
    *(float*)((nint)self + 12) = *(float*)((nint)other + 12);
    afc((global::std.bo*)((nint)self + 16), (global::std.bo*)((nint)other + 16));
    return self;
  }
  /// <summary>
  /// Loads a bitmap resource from the executable's own module and converts it through ads. The GDI
  /// handle is deleted right after conversion, so the returned bitmap cannot depend on it. A
  /// missing resource yields null.
  /// </summary>
  internal static unsafe ID2D1Bitmap* adr(ID2D1RenderTarget* pRT, int resID, CRect rectDestination) {
    HBITMAP__* bmp = LoadBitmapW(GetModuleHandleW(null), (ushort)resID);
    if (bmp == null)
      return (ID2D1Bitmap*)null;
    ID2D1Bitmap* bitmap = ads(pRT, bmp, rectDestination);
    DeleteObject((void*)bmp);
    return bitmap;
  }
  internal static unsafe global::ATL.ba* adt(global::ATL.ba* self) {
    global::ATL.IAtlStringMgr* pStringMgr = axg();
    agn((global::ATL.bp*)self, pStringMgr);
    return self;
  }
  /// <summary>
  /// The string object holds a pointer to its characters; the CStringData header sits 16 bytes
  /// before them. The source header goes through ajn, and self points 16 bytes past the header ajn
  /// returns.
  /// </summary>
  internal static unsafe global::ATL.ba* adt(global::ATL.ba* self, global::ATL.ba* strSrc) {
    int chars = *(int*)strSrc;
    global::ATL.CStringData* data = ajn((global::ATL.CStringData*)(chars - 16));
    *(int*)self = (int)((nint)data + 16);
    return self;
  }
  internal static unsafe void adu(global::ATL.ba* self) {
    ago((global::ATL.bp*)self);
  }
  internal static unsafe global::ATL.ba* adv(global::ATL.ba* self, global::ATL.ba* strSrc) {
    agp((global::ATL.bp*)self, (global::ATL.bp*)strSrc);
    return self;
  }
  /// <summary>
  /// Measures pszSrc up to its terminator, treating null as length 0, then hands pointer and length
  /// to aji. agp repeats this same logic for the base type.
  /// </summary>
  internal static unsafe global::ATL.ba* adv(global::ATL.ba* self, char* pszSrc) {
    int length;
    if (pszSrc == null)
    {
      length = 0;
    }
    else
    {
      char* chPtr = pszSrc;
      if (*pszSrc != '\0')
      {
        do
        {
          chPtr++;
        }
        while (*chPtr != '\0');
      }
      length = (int)(chPtr - pszSrc);
    }
    aji((global::ATL.bp*)self, pszSrc, length);
    return self;
  }
  /// <summary>
  /// Returns the index of the last ch in the buffer, or -1 if it is absent. Searching for '\0'
  /// finds the terminator and returns the string's length.
  /// </summary>
  internal static unsafe int aeb(global::ATL.ba* self, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U2)] char ch) {
    char* buffer = (char*)*(int*)self;
    char* s = wcsrchr(buffer, ch);
    int index;
    if (s == null)
      index = -1;
    else
      index = (int)(s - buffer);
    return index;
  }
  /// <summary>
  /// True exactly when adx returns nonzero for the pair.
  /// </summary>
  internal static unsafe bool aef(global::ATL.ba* str1, char* psz2) {
    return adx(str1, psz2) != 0;
  }
  internal static unsafe char* aeg(global::ATL.bp* self) {
    return (char*)*(int*)self;
  }
  /// <summary>
  /// An all-zero triple of begin, end and capacity words is an empty vector. The push methods below
  /// read offset 4 as the end of the used elements and offset 8 as the end of the allocation.
  /// </summary>
  internal static unsafe global::std.bq* aej(global::std.bq* self) {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = 0;
    *(int*)((nint)self + 8) = 0;
    return self;
  }
  internal static unsafe void aek(global::std.bq* self) {
    agz(self);
  }
  /// <summary>
  /// Element count is the byte span divided by 144, the size of one element. For example, a
  /// 432-byte span holds 3 elements.
  /// </summary>
  internal static unsafe uint aem(global::std.br* self) {
    return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 144);
  }
  /// <summary>
  /// Appends a copy of _Val. If _Val points inside this vector, its index is taken before ahf
  /// (called when end equals the capacity mark) and the source is rebuilt from the base read
  /// afterwards. For example, base 0x1000 and _Val 0x1120 give index 288/144 = 2, and the source
  /// becomes the new base plus 288. The copy runs through abn into the slot at end. If it throws,
  /// the finally block calls delete and the end increment is skipped, so the size is unchanged.
  /// </summary>
  internal static unsafe void aeo(global::std.br* self, D2D1CanvasData.PathData* _Val) {
    uint end = (uint)*(int*)((nint)self + 4);
    bool inside = (nuint)_Val < end && (uint)*(int*)self <= (nuint)_Val;
    D2D1CanvasData.PathData* source;
    if (inside)
    {
      nint index = ((nint)_Val - *(int*)self) / 144;
      if ((int)end == *(int*)((nint)self + 8))
        ahf(self, 1U);
      source = (D2D1CanvasData.PathData*)(index * 144 + *(int*)self);
    }
    else
    {
      if ((int)end == *(int*)((nint)self + 8))
        ahf(self, 1U);
      source = _Val;
    }
    D2D1CanvasData.PathData* slot = (D2D1CanvasData.PathData*)*(int*)((nint)self + 4);
    bool constructed = false;
    try
    {
      if (slot != null)
        abn(slot, source);
      constructed = true;
    }
    finally
    {
      if (!constructed)
        delete((void*)slot, (void*)slot);
    }
    *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 144;
  }
  internal static unsafe global::std.bl* aep(global::std.bl* self) {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = 0;
    *(int*)((nint)self + 8) = 0;
    return self;
  }
  /// <summary>
  /// Same append pattern as aeo for 8-byte doubles, where the index comes from a shift by 3.
  /// Because each element is copied by plain assignment, the failure path cannot be reached by a
  /// throwing copy.
  /// </summary>
  internal static unsafe void aeq(global::std.bl* self, double* _Val) {
    uint end = (uint)*(int*)((nint)self + 4);
    bool inside = (nuint)_Val < end && (uint)*(int*)self <= (nuint)_Val;
    double* source;
    if (inside)
    {
      nint index = ((nint)_Val - *(int*)self) >> 3;
      if ((int)end == *(int*)((nint)self + 8))
        aho(self, 1U);
      source = (double*)(index * 8 + *(int*)self);
    }
    else
    {
      if ((int)end == *(int*)((nint)self + 8))
        aho(self, 1U);
      source = _Val;
    }
    double* slot = (double*)*(int*)((nint)self + 4);
    bool constructed = false;
    try
    {
      if (slot != null)
        *slot = *source;
      constructed = true;
    }
    finally
    {
      if (!constructed)
        delete((void*)slot, (void*)slot);
    }
    *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 8;
  }
  internal static unsafe void aer(global::std.bl* self) {
    ahp(self);
  }
  /// <summary>
  /// Count is the byte span shifted right by 3, meaning divided by 8 bytes per double.
  /// </summary>
  internal static unsafe uint aes(global::std.bl* self) {
    return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 3);
  }
  /// <summary>
  /// Returns the address of element _Pos with no bounds check; a position at or past the count
  /// points outside the used elements. bhs performs the same computation.
  /// </summary>
  internal static unsafe double* aeu(global::std.bl* self, uint _Pos) {
    return (double*)((int)(_Pos * 8U) + *(int*)self);
  }
  internal static unsafe double* bhs(global::std.bl* self, uint _Pos) {
    return (double*)((int)(_Pos * 8U) + *(int*)self);
  }
  internal static unsafe global::std.bm* aev(global::std.bm* self) {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = 0;
    *(int*)((nint)self + 8) = 0;
    return self;
  }
  /// <summary>
  /// Append for 16-byte CommandData elements, using the same in-vector check and growth through ahx
  /// as aeo. The element copy is written inline exactly as in abo: an int first, then the vector at
  /// offset 4. bht is identical.
  /// </summary>
  internal static unsafe void aew(global::std.bm* self, XamlCanvasData.CommandData* _Val) {
    uint end = (uint)*(int*)((nint)self + 4);
    bool inside = (nuint)_Val < end && (uint)*(int*)self <= (nuint)_Val;
    XamlCanvasData.CommandData* source;
    if (inside)
    {
      nint index = ((nint)_Val - *(int*)self) >> 4;
      if ((int)end == *(int*)((nint)self + 8))
        ahx(self, 1U);
      source = (XamlCanvasData.CommandData*)(index * 16 + *(int*)self);
    }
    else
    {
      if ((int)end == *(int*)((nint)self + 8))
        ahx(self, 1U);
      source = _Val;
    }
    XamlCanvasData.CommandData* slot = (XamlCanvasData.CommandData*)*(int*)((nint)self + 4);
    bool constructed = false;
    try
    {
      if (slot != null)
      {
        *(int*)slot = *(int*)source;
        aep((global::std.bl*)((nint)slot + 4), (global::std.bl*)((nint)source + 4));
      }
      constructed = true;
    }
    finally
    {
      if (!constructed)
        delete((void*)slot, (void*)slot);
    }
    *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 16;
  }
  internal static unsafe void aex(global::std.bm* self) {
    ahy(self);
  }
  /// <summary>
  /// Begin iterator: a copy of the base pointer. aez gives end from offset 4. Stepping uses agi,
  /// which advances 16 bytes at a time.
  /// </summary>
  internal static unsafe global::std.bs* aey(global::std.bm* self, global::std.bs* result) {
    *(int*)result = *(int*)self;
    return result;
  }
  internal static unsafe global::std.bs* aez(global::std.bm* self, global::std.bs* result) {
    *(int*)result = *(int*)((nint)self + 4);
    return result;
  }
  internal static unsafe uint afa(global::std.bm* self) {
    return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 4);
  }
  internal static unsafe void bht(global::std.bm* self, XamlCanvasData.CommandData* _Val) {
    uint end = (uint)*(int*)((nint)self + 4);
    bool inside = (nuint)_Val < end && (uint)*(int*)self <= (nuint)_Val;
    XamlCanvasData.CommandData* source;
    if (inside)
    {
      nint index = ((nint)_Val - *(int*)self) >> 4;
      if ((int)end == *(int*)((nint)self + 8))
        ahx(self, 1U);
      source = (XamlCanvasData.CommandData*)(index * 16 + *(int*)self);
    }
    else
    {
      if ((int)end == *(int*)((nint)self + 8))
        ahx(self, 1U);
      source = _Val;
    }
    XamlCanvasData.CommandData* slot = (XamlCanvasData.CommandData*)*(int*)((nint)self + 4);
    bool constructed = false;
    try
    {
      if (slot != null)
      {
        *(int*)slot = *(int*)source;
        aep((global::std.bl*)((nint)slot + 4), (global::std.bl*)((nint)source + 4));
      }
      constructed = true;
    }
    finally
    {
      if (!constructed)
        delete((void*)slot, (void*)slot);
    }
    *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 16;
  }
  internal static unsafe global::std.bo* afc(global::std.bo* self) {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = 0;
    *(int*)((nint)self + 8) = 0;
    return self;
  }
  internal static unsafe void afd(global::std.bo* self) {
    aij(self);
  }
  internal static unsafe global::std.bt* afe(global::std.bo* self, global::std.bt* result) {
    *(int*)result = *(int*)self;
    return result;
  }
  internal static unsafe global::std.bt* aff(global::std.bo* self, global::std.bt* result) {
    *(int*)result = *(int*)((nint)self + 4);
    return result;
  }
  internal static unsafe uint afg(global::std.bo* self) {
    return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 144);
  }
  /// <summary>
  /// Unchecked address of shape _Pos at base plus _Pos times 144.
  /// </summary>
  internal static unsafe XamlCanvasData.ShapeData* afi(global::std.bo* self, uint _Pos) {
    return (XamlCanvasData.ShapeData*)((int)(_Pos * 144U) + *(int*)self);
  }
  /// <summary>
  /// Append for 144-byte ShapeData, following the same pattern as aeo: the source pointer is
  /// rebuilt across aii, the copy goes through abp, and end advances only after the copy completes.
  /// </summary>
  internal static unsafe void afj(global::std.bo* self, XamlCanvasData.ShapeData* _Val) {
    uint end = (uint)*(int*)((nint)self + 4);
    bool inside = (nuint)_Val < end && (uint)*(int*)self <= (nuint)_Val;
    XamlCanvasData.ShapeData* source;
    if (inside)
    {
      nint index = ((nint)_Val - *(int*)self) / 144;
      if ((int)end == *(int*)((nint)self + 8))
        aii(self, 1U);
      source = (XamlCanvasData.ShapeData*)(index * 144 + *(int*)self);
    }
    else
    {
      if ((int)end == *(int*)((nint)self + 8))
        aii(self, 1U);
      source = _Val;
    }
    XamlCanvasData.ShapeData* slot = (XamlCanvasData.ShapeData*)*(int*)((nint)self + 4);
    bool constructed = false;
    try
    {
      if (slot != null)
        abp(slot, source);
      constructed = true;
    }
    finally
    {
      if (!constructed)
        delete((void*)slot, (void*)slot);
    }
    *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 144;
  }
  internal static unsafe global::bn* afl(global::bn* self) {
    *(int*)self = 0;
    return self;
  }
  /// <summary>
  /// Constructs an empty COM pointer. Any nonzero argument is rejected by raising the fixed failure
  /// code used by the other accessors here.
  /// </summary>
  internal static unsafe global::bn* afl(global::bn* self, int @null) {
    *(int*)self = 0;
    if (@null != 0)
      _com_issue_error(-2147467261);
    return self;
  }
  /// <summary>
  /// Returns the raw interface for calling through, and raises instead of returning null. Callers
  /// can test for null first with afq. The bu, bv and bw accessors below follow the same rule.
  /// </summary>
  internal static unsafe global::MSXML2.IXMLDOMNode* afp(global::bn* self)
  {
    void* ptr = (void*)*(int*)self;
    if (ptr == null)
      _com_issue_error(-2147467261);
    return (global::MSXML2.IXMLDOMNode*)ptr;
  }
  internal static unsafe bool afq(global::bn* self) {
    return *(int*)self != 0;
  }
  internal static unsafe global::bu* afr(global::bu* self, int @null) {
    *(int*)self = 0;
    if (@null != 0)
      _com_issue_error(-2147467261);
    return self;
  }
  internal static unsafe global::MSXML2.IXMLDOMNamedNodeMap* afu(global::bu* self)
  {
    void* ptr = (void*)*(int*)self;
    if (ptr == null)
      _com_issue_error(-2147467261);
    return (global::MSXML2.IXMLDOMNamedNodeMap*)ptr;
  }
  internal static unsafe bool afv(global::bu* self) {
    return *(int*)self != 0;
  }
  internal static unsafe global::bv* afw(global::bv* self) {
    *(int*)self = 0;
    return self;
  }
  internal static unsafe global::MSXML2.IXMLDOMDocument* afy(global::bv* self)
  {
    void* ptr = (void*)*(int*)self;
    if (ptr == null)
      _com_issue_error(-2147467261);
    return (global::MSXML2.IXMLDOMDocument*)ptr;
  }
  internal static unsafe global::bw* aga(global::bw* self) {
    *(int*)self = 0;
    return self;
  }
  internal static unsafe global::MSXML2.IXMLDOMElement* agd(global::bw* self)
  {
    void* ptr = (void*)*(int*)self;
    if (ptr == null)
      _com_issue_error(-2147467261);
    return (global::MSXML2.IXMLDOMElement*)ptr;
  }
  internal static unsafe XamlCanvasData.ShapeData* age(global::std.bt* self) {
    return (XamlCanvasData.ShapeData*)*(int*)self;
  }
  /// <summary>
  /// Iterator inequality compares only the stored element pointers. agj does the same.
  /// </summary>
  internal static unsafe bool agg(global::std.al* self, global::std.al* _Right) {
    return *(int*)self != *(int*)_Right;
  }
  internal static unsafe XamlCanvasData.CommandData* agh(global::std.bs* self) {
    return (XamlCanvasData.CommandData*)*(int*)self;
  }
  /// <summary>
  /// Pre-increment: advances the iterator by one 16-byte CommandData and returns it.
  /// </summary>
  internal static unsafe global::std.bs* agi(global::std.bs* self) {
    *(int*)self = (int)((nint)(*(int*)self) + 16);
    return self;
  }
  internal static unsafe bool agj(global::std.bf* self, global::std.bf* _Right) {
    return *(int*)self != *(int*)_Right;
  }
  internal static unsafe global::ATL.ba* adt(global::ATL.ba* self, global::ATL.IAtlStringMgr* pStringMgr) {
    agn((global::ATL.bp*)self, pStringMgr);
    return self;
  }
  internal static unsafe global::ATL.ba* adt(global::ATL.ba* self, char* pch, int nLength, global::ATL.IAtlStringMgr* pStringMgr) {
    agn((global::ATL.bp*)self, pch, nLength, pStringMgr);
    return self;
  }
  /// <summary>
  /// A non-null pointer whose upper 16 bits are zero is treated as a resource ID rather than a
  /// string address. For example, 0x0065 is ID 101, while 0x10000 is not an ID. The string is
  /// loaded only when avu finds a module, but the result is true for any ID, so it means "was an
  /// ID", not "loaded".
  /// </summary>
  internal static unsafe bool agm(global::ATL.ba* self, void* pv) {
    bool isResourceId = false;
    if (pv != null && ((nint)pv & -65536) == 0)
    {
      uint resourceId = (uint)(ushort)(nint)pv;
      HINSTANCE__* handle = avu(resourceId, 0U);
      if (handle != null)
        ajf(self, handle, resourceId);
      isResourceId = true;
    }
    return isResourceId;
  }
  /// <summary>
  /// Same header arithmetic as the copy form of adt: the source header sits 16 bytes before its
  /// characters and goes through ajn.
  /// </summary>
  internal static unsafe global::ATL.bp* agn(global::ATL.bp* self, global::ATL.bp* strSrc) {
    global::ATL.CStringData* data = (global::ATL.CStringData*)(*(int*)strSrc - 16);
    *(int*)self = (int)((nint)ajn(data) + 16);
    return self;
  }
  internal static unsafe global::ATL.bp* agp(global::ATL.bp* self, char* pszSrc) {
    int length;
    if (pszSrc == null)
    {
      length = 0;
    }
    else
    {
      char* chPtr = pszSrc;
      if (*pszSrc != '\0')
      {
        do
        {
          chPtr++;
        }
        while (*chPtr != '\0');
      }
      length = (int)(chPtr - pszSrc);
    }
    aji(self, pszSrc, length);
    return self;
  }
  /// <summary>
  /// Delegates to ajl, returning a writable buffer for at least nMinBufferLength characters.
  /// </summary>
  internal static unsafe char* agr(global::ATL.bp* self, int nMinBufferLength) {
    return ajl(self, nMinBufferLength);
  }
  internal static unsafe char* ags(global::ATL.bp* self) {
    return (char*)*(int*)self;
  }
  /// <summary>
  /// Length up to the terminator, with null counting as 0.
  /// </summary>
  internal static unsafe int agu(char* psz) {
    if (psz == null)
      return 0;
    char* chPtr = psz;
    if (*psz != '\0')
    {
      do
      {
        chPtr++;
      }
      while (*chPtr != '\0');
    }
    return (int)(chPtr - psz);
  }
  /// <summary>
  /// Steps back 16 bytes from the character pointer to reach the CStringData header that precedes
  /// it.
  /// </summary>
  internal static unsafe global::ATL.CStringData* agw(global::ATL.bp* self) {
    return (global::ATL.CStringData*)(*(int*)self - 16);
  }
  /// <summary>
  /// True when _Ptr lies in the half-open range from begin to end of the used elements. The append
  /// methods inline this same test to detect a source inside their own storage. ahe and ahn repeat
  /// it.
  /// </summary>
  internal static unsafe bool agx(global::std.bq* self, D2D_POINT_2F* _Ptr) {
    return (nuint)_Ptr < (uint)*(int*)((nint)self + 4) && (uint)*(int*)self <= (nuint)_Ptr;
  }
  /// <summary>
  /// Does nothing for a vector that never allocated. Otherwise it calls bha, frees the buffer and
  /// zeroes all three words. As a result, a second call is harmless and the vector reads as empty.
  /// </summary>
  internal static unsafe void agz(global::std.bq* self) {
    if (*(int*)self != 0)
    {
      bha((global::std._Container_base0*)self);
      delete((void*)*(int*)self);
      *(int*)self = 0;
      *(int*)((nint)self + 4) = 0;
      *(int*)((nint)self + 8) = 0;
    }
  }
  /// <summary>
  /// Has an empty body, so no per-element work is done for the range. ahh and ahr are also empty.
  /// </summary>
  internal static unsafe void aha(global::std.bq* self, D2D_POINT_2F* first, D2D_POINT_2F* last) {
  }
  internal static unsafe global::std.bx* ahb(global::std.bx* self) {
    return self;
  }
  /// <summary>
  /// Zeroes the three words and ignores the allocator argument. aht does the same.
  /// </summary>
  internal static unsafe global::std.bz* ahc(global::std.bz* self, global::std.bx* allocator) {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = 0;
    *(int*)((nint)self + 8) = 0;
    return self;
  }
  /// <summary>
  /// Returns result without writing to it. ahj and ahu do likewise.
  /// </summary>
  internal static unsafe global::std.ca* ahd(global::std.bz* self, global::std.ca* result) {
    return result;
  }
  internal static unsafe bool ahe(global::std.br* self, D2D1CanvasData.PathData* _Ptr) {
    return (nuint)_Ptr < (uint)*(int*)((nint)self + 4) && (uint)*(int*)self <= (nuint)_Ptr;
  }
  internal static unsafe void ahh(global::std.br* self, D2D1CanvasData.PathData* first, D2D1CanvasData.PathData* last) {
  }
  internal static unsafe global::std.cd* ahi(global::std.cd* self) {
    return self;
  }
  internal static unsafe global::std.cf* ahj(global::std.ce* self, global::std.cf* result) {
    return result;
  }
  internal static unsafe global::std.bc* ahk(global::std.bl* self, global::std.bc* result) {
    *(int*)result = *(int*)self;
    return result;
  }
  internal static unsafe global::std.bc* ahl(global::std.bl* self, global::std.bc* result) {
    *(int*)result = *(int*)((nint)self + 4);
    return result;
  }
  internal static unsafe bool ahn(global::std.bl* self, double* _Ptr) {
    return (nuint)_Ptr < (uint)*(int*)((nint)self + 4) && (uint)*(int*)self <= (nuint)_Ptr;
  }
  /// <summary>
  /// The same release sequence as agz, applied to a vector of doubles.
  /// </summary>
  internal static unsafe void ahp(global::std.bl* self) {
    if (*(int*)self != 0)
    {
      bha((global::std._Container_base0*)self);
      delete((void*)*(int*)self);
      *(int*)self = 0;
      *(int*)((nint)self + 4) = 0;
      *(int*)((nint)self + 8) = 0;
    }
  }
  internal static unsafe void ahr(global::std.bl* self, double* first, double* last) {
  }
  internal static unsafe global::std.cj* ahs(global::std.cj* self) {
    return self;
  }
  internal static unsafe global::std.ck* aht(global::std.ck* self, global::std.cj* allocator) {
    *(int*)self = 0;
    *(int*)((nint)self + 4) = 0;
    *(int*)((nint)self + 8) = 0;
    return self;
  }
  internal static unsafe global::std.cl* ahu(global::std.ck* self, global::std.cl* result) {
    return result;
  }
}
