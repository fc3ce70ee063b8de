/*
 * Accumulates weighted error statistics in per-slot double arrays reached through fixed offsets of
 * an STLF_CALC block, and supplies the array, allocator and file-stream helpers those statistics
 * rely on. dyr records a slot's error and its weighted root-mean-square, and dys and dyt combine
 * the errors of slots dtt-1 and dtt into a cross term normalized by both slots' squared-error
 * sums. dyx, dzb, dze and dzf compute a dot product, a count of 168-hour blocks crossed, an
 * adjusted temperature and a leap-year test. Most other methods treat a 12-byte block of three
 * 32-bit pointers (first, last, end of storage) as a growable array of doubles or of such blocks.
 * The rest manage a stream whose C runtime file pointer sits at offset 80.
 */
using System;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using std;

internal static partial class Module1
{
    /// <summary>
    /// Stores yerr for slot dtt and updates that slot's running sums with weight n, the factor at
    /// offset 208 raised to WeeksAway (factor 0.9 with WeeksAway 2 gives 0.81). The squared-error
    /// sum at 120 and the weight sum at 168 both grow, and the slot at 144 becomes sqrt(squares /
    /// weights). Starting from zero sums with n = 1 and yerr = 2, the sums become 4 and 1 and the
    /// result is 2. Always returns 0.
    /// </summary>
    internal static unsafe int dyr(STLF_CALC* h, int dtt, double yerr, int WeeksAway)
    {
        double n = pow(*(double*)((nint)h + 208L), WeeksAway);
        *dzo((aek*)((nint)h + 108L), (uint)dtt) = yerr;
        double* q = dzo((aek*)((nint)h + 120L), (uint)dtt);
        *q += *dzo((aek*)((nint)h + 108L), (uint)dtt) * *dzo((aek*)((nint)h + 108L), (uint)dtt) * n;
        double* r = dzo((aek*)((nint)h + 168L), (uint)dtt);
        *r += n;
        *dzo((aek*)((nint)h + 144L), (uint)dtt) = sqrt(*dzo((aek*)((nint)h + 120L), (uint)dtt) / *dzo((aek*)((nint)h + 168L), (uint)dtt));
        return 0;
    }

    /// <summary>
    /// Recomputes the cross term at dtt-1 as (error stored at dtt-1) × yerr plus the previous cross
    /// term × n, where n is the factor at offset 208 when sephr is true and 1 otherwise. dtt must
    /// be at least 1 because index dtt-1 is used.
    /// </summary>
    internal static unsafe int dys(STLF_CALC* h, int dtt, double yerr, [MarshalAs(UnmanagedType.U1)] bool sephr)
    {
        double n;
        if (sephr)
        {
            n = *(double*)((nint)h + 208L);
        }
        else
        {
            n = 1.0;
        }
        *dzo((aek*)((nint)h + 132L), (uint)(dtt - 1)) = *dzo((aek*)((nint)h + 108L), (uint)(dtt - 1)) * yerr + *dzo((aek*)((nint)h + 132L), (uint)(dtt - 1)) * n;
        // The cross term is divided by the square roots of both slots' squared-error sums; cross 6
        // with sums 4 and 9 gives 6 / 2 / 3 = 1. When either sum is zero or negative the ratio is
        // set to 1.0, which also keeps the divisions away from zero.
        if (*dzo((aek*)((nint)h + 120L), (uint)(dtt - 1)) > 0.0 && *dzo((aek*)((nint)h + 120L), (uint)dtt) > 0.0)
        {
            *dzo((aek*)((nint)h + 156L), (uint)(dtt - 1)) = *dzo((aek*)((nint)h + 132L), (uint)(dtt - 1)) / sqrt(*dzo((aek*)((nint)h + 120L), (uint)(dtt - 1))) / sqrt(*dzo((aek*)((nint)h + 120L), (uint)dtt));
        }
        else
        {
            *dzo((aek*)((nint)h + 156L), (uint)(dtt - 1)) = 1.0;
        }
        return 0;
    }

    /// <summary>
    /// Adds to the cross term at dtt-1 the product of the errors stored at dtt-1 and dtt, weighted
    /// by the factor at offset 208 raised to WeeksAway, then renormalizes as dys does. It reads
    /// both errors that dyr stores, so dyr must have recorded slots dtt-1 and dtt first for current
    /// values to be used.
    /// </summary>
    internal static unsafe int dyt(STLF_CALC* h, int dtt, int WeeksAway)
    {
        double n = pow(*(double*)((nint)h + 208L), WeeksAway);
        double* p = dzo((aek*)((nint)h + 132L), (uint)(dtt - 1));
        *p += *dzo((aek*)((nint)h + 108L), (uint)(dtt - 1)) * *dzo((aek*)((nint)h + 108L), (uint)dtt) * n;
        if (*dzo((aek*)((nint)h + 120L), (uint)(dtt - 1)) > 0.0 && *dzo((aek*)((nint)h + 120L), (uint)dtt) > 0.0)
        {
            *dzo((aek*)((nint)h + 156L), (uint)(dtt - 1)) = *dzo((aek*)((nint)h + 132L), (uint)(dtt - 1)) / sqrt(*dzo((aek*)((nint)h + 120L), (uint)(dtt - 1))) / sqrt(*dzo((aek*)((nint)h + 120L), (uint)dtt));
        }
        else
        {
            *dzo((aek*)((nint)h + 156L), (uint)(dtt - 1)) = 1.0;
        }
        return 0;
    }

    /// <summary>
    /// Calls eal and then eoq on the same member, 96 bytes into h, viewed under two types.
    /// </summary>
    internal static unsafe void dyw(aej* h)
    {
        eal((aej*)((nint)h + 96L));
        eoq((fz*)((nint)h + 96L));
    }

    /// <summary>
    /// Lets dyk update h from weekhour, eTemp and ltw, then returns the dot product of the double
    /// arrays at offsets 236 and 84 over the count at offset 68. A count of zero or less returns
    /// 0.0; both arrays must hold at least that many elements, since raw pointers are indexed
    /// directly.
    /// </summary>
    internal static unsafe double dyx(STLF_CALC* h, double weekhour, double eTemp, [MarshalAs(UnmanagedType.U1)] bool ltw, [MarshalAs(UnmanagedType.U1)] bool poq)
    {
        dyk(h, weekhour, eTemp, ltw);
        double num = 0.0;
        double* ptr = dzo((aek*)((nint)h + 236L), 0u);
        double* ptr2 = dzo((aek*)((nint)h + 84L), 0u);
        for (int i = 0; i < *(int*)((long)h + 68L); i++)
        {
            num += ptr[i] * ptr2[i];
        }

        return num;
    }

    /// <summary>
    /// Counts the 168-hour (7 × 24) boundaries between oldTime and curDate. num is oldTime's hour
    /// position: the int at its start times 24 plus the double at offset 16. num2 is dzd's result
    /// times 24 minus oldTime's hour within the day (offset 16 modulo 24).
    /// </summary>
    internal static unsafe int dzb(STLF_CALC* h, STLFSysTime* oldTime, STLFSysTime* curDate)
    {
        double num = *(double*)((nint)oldTime + 16L) + *(int*)oldTime * 24;
        double num2 = dzd(h, *oldTime, *curDate) * 24 - fmod(*(double*)((nint)oldTime + 16L), 24.0);
        int result;
        // No boundary crossed yet. Fields 2 and 10 give num = 58, so 110 hours remain; dzd
        // returning 1 gives num2 = 14 and a result of 0.
        if (num2 < 168.0 - num)
        {
            result = 0;
        }
        else if (num2 == 0.0)
        {
            result = 1;
        }
        else
        {
            // One for the first boundary plus one per further full 168 hours. With num = 58 and
            // dzd returning 10, num2 = 230 and (230 - 110) / 168 truncates to 0, so the result is
            // 1.
            result = (int)((num2 - (168.0 - num)) / 168.0) + 1;
        }

        return result;
    }

    /// <summary>
    /// Returns an adjusted temperature on the Fahrenheit scale. When fc is nonzero the input is
    /// first converted from Celsius with 9/5 × t + 32, and the result stays in Fahrenheit. Above 66
    /// humidity lowers the value; at or below 66 only wind speed ws can lower it, and only when
    /// temp is under the threshold bkp.
    /// </summary>
    internal static unsafe double dze(STLF_CALC* h, double temp, double humid, double ws, int fc)
    {
        if (fc != 0)
        {
            temp = 9.0 * temp / 5.0 + 32.0;
        }

        double result;
        if (temp > 66.0)
        {
            // Humidity above 1 is read as a percentage, divided by 100 and capped at 1; a negative
            // value becomes 0; values from 0 to 1 pass unchanged.
            if (humid > 1.0)
            {
                humid /= 100.0;
                if (humid > 1.0)
                {
                    humid = 1.0;
                }
            }
            else if (humid < 0.0)
            {
                humid = 0.0;
            }

            // For temp 86 and humid 50 (0.5): 86 - 0.55 × 0.5 × 28 - 15.95 = 62.35, and 62.35 /
            // 0.725 = 86.
            result = (temp - 0.55 * (1.0 - humid) * (temp - 58.0) - 15.95) / 0.725;
        }
        else
        {
            if (temp < bkp)
            {
                // The divisor 91 - temp is at least 25 here because temp is at most 66. For temp
                // 30 and ws 4: (10 × 2 + 4) / 61 ≈ 0.39, giving about 29.61.
                temp -= (10.0 * sqrt(ws) + ws) / (91.0 - temp);
            }

            result = temp;
        }

        return result;
    }

    /// <summary>
    /// Applies the Gregorian leap-year rule: divisible by 4, except century years not divisible by
    /// 400. So 8 and 400 give true and 300 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dzf(STLF_CALC* h, int yr)
    {
        bool flag = false;
        if (yr % 4 == 0)
        {
            flag = true;
            if (yr % 100 == 0 && yr % 400 != 0)
            {
                flag = false;
            }
        }

        return flag;
    }

    /// <summary>
    /// Does nothing while cad(h) already reaches _Count. Otherwise bzp is called first when bzl(h)
    /// is also below _Count, and then bzo(h, _Count) is called.
    /// </summary>
    internal static unsafe void dzi(ip* h, uint _Count)
    {
        if (cad(h) < _Count)
        {
            if (bzl(h) < _Count)
            {
                bzp(h);
            }

            bzo(h, _Count);
        }
    }

    /// <summary>
    /// ega calls this to destroy an array block in place before any delete.
    /// </summary>
    internal static unsafe void dzk(aek* h)
    {
        eaw(h);
    }

    /// <summary>
    /// Builds in _Dest an iterator at the first element (the pointer at offset 0), bound to h as
    /// its container.
    /// </summary>
    internal static unsafe aec* dzl(aek* h, aec* _Dest)
    {
        dzu(_Dest, (double*)*(int*)h, (_Container_base0*)h);
        return _Dest;
    }

    /// <summary>
    /// Same, but starts at the pointer at offset 4, one past the last element, so dzl and dzm
    /// together span the filled range.
    /// </summary>
    internal static unsafe aec* dzm(aek* h, aec* _Dest)
    {
        dzu(_Dest, (double*)*(int*)((nint)h + 4L), (_Container_base0*)h);
        return _Dest;
    }

    /// <summary>
    /// Address of element _Pos: the 32-bit first pointer plus _Pos × 8, so first at 1000 and _Pos 3
    /// give 1024. No range check is made; callers must keep _Pos below eas(h).
    /// </summary>
    internal static unsafe double* dzo(aek* h, uint _Pos)
    {
        return (double*)(*(int*)h + (int)(_Pos * 8u));
    }

    internal static unsafe void dzq(ael* h)
    {
        ebe(h);
    }

    /// <summary>
    /// Same indexing for arrays of 12-byte blocks: _Pos 2 lies 24 bytes past the first pointer.
    /// </summary>
    internal static unsafe aek* dzs(ael* h, uint _Pos)
    {
        return (aek*)(*(int*)h + (int)(_Pos * 12u));
    }

    internal static unsafe aec* dzu(aec* h)
    {
        ebk((aef*)h);
        return h;
    }

    internal static unsafe double* dzv(aec* h)
    {
        return ebl((aef*)h);
    }

    /// <summary>
    /// Element distance from _Right to h; pointers 40 bytes apart give 5.
    /// </summary>
    internal static unsafe int dzw(aec* h, aef* _Right)
    {
        return ebm((aef*)h, _Right);
    }

    /// <summary>
    /// True when the stream 16 bytes into h has a file attached.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dzx(ww* h)
    {
        return ebn((xc*)((nint)h + 16L));
    }

    /// <summary>
    /// Locks the attached C runtime file and does nothing when none is attached; eaa releases it,
    /// so calls must be paired.
    /// </summary>
    internal static unsafe void dzz(xe* h)
    {
        if (*(int*)((nint)h + 80L) != 0)
        {
            _lock_file((_iobuf*)*(int*)((nint)h + 80L));
        }
    }

    internal static unsafe void eaa(xe* h)
    {
        if (*(int*)((nint)h + 80L) != 0)
        {
            _unlock_file((_iobuf*)*(int*)((nint)h + 80L));
        }
    }

    /// <summary>
    /// A null buffer with a zero count selects mode 4, the C runtime's unbuffered mode; anything
    /// else selects mode 0, full buffering with _Buffer and _Count. On success the stream state is
    /// reset as open and h is returned. With no file, or when setvbuf fails, the result is null and
    /// the state is left alone.
    /// </summary>
    internal static unsafe fr* eah(xe* h, sbyte* _Buffer, long _Count)
    {
        fr* result;
        if (*(int*)((nint)h + 80L) != 0 && setvbuf((_iobuf*)*(int*)((nint)h + 80L), _Buffer, (_Buffer == null && _Count.CompareTo(0L) == 0) ? 4 : 0, (uint)_Count) == 0)
        {
            ebs(h, (_iobuf*)*(int*)((nint)h + 80L), xe._Initfl._Openfl);
            result = (fr*)h;
        }
        else
        {
            result = null;
        }

        return result;
    }

    /// <summary>
    /// Installs, through ebu, the conversion facet that edy takes from _Loc.
    /// </summary>
    internal static unsafe void eaj(xe* h, locale* _Loc)
    {
        ebu(h, edy(_Loc));
    }

    /// <summary>
    /// True when the stream 4 bytes into h has a file attached.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eam(aej* h)
    {
        return ebp((xe*)((nint)h + 4L));
    }

    /// <summary>
    /// Drops the last _Count 4-byte elements: ctf receives the range [last - _Count, last), then
    /// the last pointer moves back to its start. _Count must not exceed the current size.
    /// </summary>
    internal static unsafe void eaq(xa* h, uint _Count)
    {
        int* array = (int*)(*(int*)((nint)h + 4L) - (int)(_Count * 4u));
        ctf(h, array, (int*)*(int*)((nint)h + 4L));
        *(int*)((nint)h + 4L) = (int)array;
    }

    /// <summary>
    /// Element count is (last - first) / 8; pointers 48 bytes apart give 6.
    /// </summary>
    internal static unsafe uint eas(aek* h)
    {
        return (uint)(*(int*)((nint)h + 4L) - *(int*)h >> 3);
    }

    /// <summary>
    /// Same as eaq for 8-byte elements, with ecc handling the dropped range.
    /// </summary>
    internal static unsafe void eat(aek* h, uint _Count)
    {
        double* array = (double*)(*(int*)((nint)h + 4L) - (int)(_Count * 8u));
        ecc(h, array, (double*)*(int*)((nint)h + 4L));
        *(int*)((nint)h + 4L) = (int)array;
    }

    /// <summary>
    /// True when _Ptr lies from first up to, but not including, last; ebc and ebi make the same
    /// test for 12-byte blocks and outHourlyData records.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eau(aek* h, double* _Ptr)
    {
        return (nuint)_Ptr < (uint)*(int*)((nint)h + 4L) && (uint)*(int*)h <= (nuint)_Ptr;
    }

    /// <summary>
    /// Makes room for _Count more elements. Nothing happens while eca shows that many free slots.
    /// Otherwise ecf is called when ecb minus the size is below _Count, and ece receives the
    /// capacity ecd picks for size + _Count.
    /// </summary>
    internal static unsafe void eav(aek* h, uint _Count)
    {
        if (eca(h) < _Count)
        {
            if (ecb(h) - eas(h) < _Count)
            {
                ecf(h);
            }

            ece(h, ecd(h, eas(h) + _Count));
        }
    }

    internal static unsafe aem* eay(aem* h)
    {
        return h;
    }

    internal static unsafe aen* eaz(aen* h, aem* _Al)
    {
        eci((aet*)h);
        return h;
    }

    /// <summary>
    /// Count of 12-byte blocks: (last - first) / 12.
    /// </summary>
    internal static unsafe uint eba(ael* h)
    {
        return (uint)((*(int*)((nint)h + 4L) - *(int*)h) / 12);
    }

    /// <summary>
    /// Drops the last _Count blocks after ecl handles them, as eat does for doubles.
    /// </summary>
    internal static unsafe void ebb(ael* h, uint _Count)
    {
        aek* array = (aek*)(*(int*)((nint)h + 4L) - (int)(_Count * 12u));
        ecl(h, array, (aek*)*(int*)((nint)h + 4L));
        *(int*)((nint)h + 4L) = (int)array;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ebc(ael* h, aek* _Ptr)
    {
        return (nuint)_Ptr < (uint)*(int*)((nint)h + 4L) && (uint)*(int*)h <= (nuint)_Ptr;
    }

    /// <summary>
    /// Same reservation rule as eav, for arrays of 12-byte blocks.
    /// </summary>
    internal static unsafe void ebd(ael* h, uint _Count)
    {
        if (ecj(h) < _Count)
        {
            if (eck(h) - eba(h) < _Count)
            {
                eco(h);
            }

            ecn(h, ecm(h, eba(h) + _Count));
        }
    }

    internal static unsafe aeo* ebg(aeo* h)
    {
        return h;
    }

    internal static unsafe aep* ebh(aep* h, aeo* _Al)
    {
        ecr((aex*)h);
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ebi(vl* h, outHourlyData* _Ptr)
    {
        return (nuint)_Ptr < (uint)*(int*)((nint)h + 4L) && (uint)*(int*)h <= (nuint)_Ptr;
    }

    /// <summary>
    /// Same reservation rule as eav, for outHourlyData records.
    /// </summary>
    internal static unsafe void ebj(vl* h, uint _Count)
    {
        if (clh(h) < _Count)
        {
            if (ckb(h) - cjm(h) < _Count)
            {
                ckc(h);
            }

            ecs(h, cli(h, cjm(h) + _Count));
        }
    }

    /// <summary>
    /// Builds an iterator holding _Parg, bound to _Pvector through cgr.
    /// </summary>
    internal static unsafe aec* dzu(aec* h, double* _Parg, _Container_base0* _Pvector)
    {
        ebk((aef*)h, _Parg, _Pvector);
        return h;
    }

    internal static unsafe aef* ebk(aef* h)
    {
        *(int*)h = 0;
        return h;
    }

    internal static unsafe double* ebl(aef* h)
    {
        return (double*)*(int*)h;
    }

    /// <summary>
    /// Divides the byte distance by 8 with a right shift; a negative distance stays negative
    /// because the shift is arithmetic on int.
    /// </summary>
    internal static unsafe int ebm(aef* h, aef* _Right)
    {
        ect(h, _Right);
        return *(int*)h - *(int*)_Right >> 3;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ebn(xc* h)
    {
        return *(int*)((nint)h + 80L) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ebp(xe* h)
    {
        return *(int*)((nint)h + 80L) != 0;
    }

    /// <summary>
    /// Closes the attached file. The result is null when no file is attached, when ebt returns
    /// false or when fclose fails; fclose still runs after an ebt failure. In every case ebs then
    /// resets the state and detaches the file.
    /// </summary>
    internal static unsafe xe* ebr(xe* h)
    {
        xe* result = h;
        if (*(int*)((nint)h + 80L) == 0)
        {
            result = null;
        }
        else
        {
            if (!ebt(h))
            {
                result = null;
            }

            if (fclose((_iobuf*)*(int*)((nint)h + 80L)) != 0)
            {
                result = null;
            }
        }

        ebs(h, null, xe._Initfl._Closefl);
        return result;
    }

    /// <summary>
    /// Resets the stream for _File. The byte at 76 is 1 only for _Openfl, the byte at 69 is cleared
    /// and eps clears the buffer pointers. With a file, eps then points both get and put areas at
    /// the same fields of the file: offsets 0 and 8 and the count at 4. The file goes to 80 and bkn
    /// to 72, and the facet slot at 64 is cleared, so any facet must be installed after this call.
    /// </summary>
    internal static unsafe void ebs(xe* h, _iobuf* _File, xe._Initfl _Which)
    {
        *((byte*)((nint)h + 76L)) = (byte)((_Which != xe._Initfl._Openfl) ? 0 : 1);
        *((byte*)((nint)h + 69L)) = 0;
        eps((fr*)h);
        if (_File != null)
        {
            sbyte** ppbwr_PutEnd = (sbyte**)((nint)_File + 8);
            sbyte** ppbwr_GetPos = (sbyte**)_File;
            int* ptr = (int*)((nint)_File + 4);
            int* ptr2 = (int*)((nint)_File + 4);
            eps((fr*)h, ppbwr_PutEnd, ppbwr_GetPos, ptr, ppbwr_PutEnd, ppbwr_GetPos, ptr2);
        }

        *(int*)((nint)h + 80L) = (int)_File;
        *(int*)((nint)h + 72L) = bkn;
        *(int*)((nint)h + 64L) = 0;
    }

    /// <summary>
    /// When emy reports true for the facet, the slot at 64 is cleared and the buffer pointers stay
    /// as they are; otherwise the facet is stored and eps resets the buffer pointers.
    /// </summary>
    internal static unsafe void ebu(xe* h, fq* _Newpcvt)
    {
        if (emy((codecvt_base*)_Newpcvt))
        {
            *(int*)((nint)h + 64L) = 0;
            return;
        }

        *(int*)((nint)h + 64L) = (int)_Newpcvt;
        eps((fr*)h);
    }

    /// <summary>
    /// Undoes ebw: when the get area starts at the byte at 68, it is restored from the begin and
    /// end saved at 56 and 60.
    /// </summary>
    internal static unsafe void ebv(xe* h)
    {
        if ((nint)epb((fr*)h) == (nint)h + 68L)
        {
            epr((fr*)h, (sbyte*)*(int*)((nint)h + 56L), (sbyte*)*(int*)((nint)h + 56L), (sbyte*)*(int*)((nint)h + 60L));
        }
    }

    /// <summary>
    /// Switches the get area to the single byte at 68, ending at 69. The current area is saved
    /// first unless it already is that byte, so a repeated call cannot overwrite the saved pointers
    /// with the byte's own.
    /// </summary>
    internal static unsafe void ebw(xe* h)
    {
        if ((nint)epb((fr*)h) != (nint)h + 68L)
        {
            *(int*)((nint)h + 56L) = (int)epb((fr*)h);
            *(int*)((nint)h + 60L) = (int)epe((fr*)h);
        }

        epr((fr*)h, (sbyte*)((nint)h + 68L), (sbyte*)((nint)h + 68L), (sbyte*)((nint)h + 69L));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ebz(dq.sentry* h)
    {
        return *((byte*)((nint)h + 4L)) != 0;
    }

    /// <summary>
    /// Free slots: (end of storage - last) / 8.
    /// </summary>
    internal static unsafe uint eca(aek* h)
    {
        return (uint)(*(int*)((nint)h + 8L) - *(int*)((nint)h + 4L) >> 3);
    }

    /// <summary>
    /// Chooses a capacity of at least _Count elements by growing the current capacity by half, so
    /// 10 becomes 15 and serves a request for 12. Capacity 0 grows by 0, so _Count itself is used.
    /// If growing by half would pass the limit ecb, growth drops to 0 and _Count is returned.
    /// </summary>
    internal static unsafe uint ecd(aek* h, uint _Count)
    {
        uint num = ecw(h) / 2U;

        if (ecb(h) - num < ecw(h))
        {
            num = 0U;
        }
        else
        {
            num = ecw(h) + num;
        }

        if (num < _Count)
        {
            num = _Count;
        }

        return num;
    }

    internal static unsafe aeq* ecg(aen* h, aeq* _Dest)
    {
        ecy(_Dest);
        return _Dest;
    }

    internal static unsafe void ech(aeq* h, double* _Ptr, uint _Count)
    {
        ecx((aem*)h, _Ptr, _Count);
    }

    /// <summary>
    /// Zeroes first, last and end of storage, leaving an empty array with no storage.
    /// </summary>
    internal static unsafe aet* eci(aet* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4L) = 0;
        *(int*)((nint)h + 8L) = 0;
        return h;
    }

    /// <summary>
    /// Free slots for 12-byte blocks: (end of storage - last) / 12.
    /// </summary>
    internal static unsafe uint ecj(ael* h)
    {
        return (uint)((*(int*)((nint)h + 8L) - *(int*)((nint)h + 4L)) / 12);
    }

    /// <summary>
    /// Same growth rule as ecd for 12-byte blocks, against the limit eck.
    /// </summary>
    internal static unsafe uint ecm(ael* h, uint _Count)
    {
        uint num = edb(h) / 2U;
        if (eck(h) - num < edb(h))
        {
            num = 0U;
        }
        else
        {
            num = edb(h) + num;
        }

        if (num < _Count)
        {
            num = _Count;
        }

        return num;
    }

    internal static unsafe aeu* ecp(aep* h, aeu* _Dest)
    {
        edd(_Dest);
        return _Dest;
    }

    internal static unsafe void ecq(aeu* h, aek* _Ptr, uint _Count)
    {
        edc((aeo*)h, _Ptr, _Count);
    }

    internal static unsafe aex* ecr(aex* h)
    {
        *(int*)h = 0;
        *(int*)((nint)h + 4L) = 0;
        *(int*)((nint)h + 8L) = 0;
        return h;
    }

    internal static unsafe aef* ebk(aef* h, double* _Parg, _Container_base0* _Pvector)
    {
        *(int*)h = (int)_Parg;
        cgr((_Iterator_base0*)h, _Pvector);
        return h;
    }

    internal static unsafe void ect(aef* h, aef* _Right)
    {
    }

    /// <summary>
    /// Capacity in elements: (end of storage - first) / 8.
    /// </summary>
    internal static unsafe uint ecw(aek* h)
    {
        return (uint)(*(int*)((nint)h + 8L) - *(int*)h >> 3);
    }

    internal static unsafe void ecx(aem* h, double* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe aeq* ecy(aeq* h)
    {
        eay((aem*)h);
        return h;
    }

    internal static unsafe double* ecz(aeq* h, uint _Count)
    {
        return edg((aem*)h, _Count);
    }

    internal static unsafe uint eda(aeq* h)
    {
        return edh((aem*)h);
    }

    /// <summary>
    /// Capacity in 12-byte blocks: (end of storage - first) / 12.
    /// </summary>
    internal static unsafe uint edb(ael* h)
    {
        return (uint)((*(int*)((nint)h + 8L) - *(int*)h) / 12);
    }

    internal static unsafe void edc(aeo* h, aek* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    internal static unsafe aeu* edd(aeu* h)
    {
        ebg((aeo*)h);
        return h;
    }

    internal static unsafe aek* ede(aeu* h, uint _Count)
    {
        return edi((aeo*)h, _Count);
    }

    internal static unsafe uint edf(aeu* h)
    {
        return edj((aeo*)h);
    }

    internal static unsafe double* edg(aem* _Al, uint _Count)
    {
        return eeg(_Count, null);
    }

    internal static unsafe uint edh(aem* _Al)
    {
        return edk(_Al);
    }

    internal static unsafe aek* edi(aeo* _Al, uint _Count)
    {
        return eeh(_Count, null);
    }

    internal static unsafe uint edj(aeo* _Al)
    {
        return edl(_Al);
    }

    /// <summary>
    /// Largest double count whose byte size fits in 32 bits: 536870911 × 8 = 4294967288, and one
    /// more would wrap.
    /// </summary>
    internal static unsafe uint edk(aem* h)
    {
        return 536870911U;
    }

    /// <summary>
    /// Same limit for 12-byte blocks: 357913941 × 12 = 4294967292.
    /// </summary>
    internal static unsafe uint edl(aeo* h)
    {
        return 357913941U;
    }

    internal static unsafe int* eds(int* _Val)
    {
        return _Val;
    }

    internal static unsafe double* edt(double* _Val)
    {
        return _Val;
    }

    internal static unsafe double* edu(double* _Val)
    {
        return _Val;
    }

    internal static unsafe aek* edv(aek* _Val)
    {
        return _Val;
    }

    internal static unsafe aek* edw(aek* _Val)
    {
        return _Val;
    }

    internal static unsafe outHourlyData* edx(outHourlyData* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Fills _Count ints from _First with *_Pval; the tag and hint only route the call to efa.
    /// </summary>
    internal static unsafe void edz(int* _First, uint _Count, int* _Pval, xr* _Al)
    {
        _Scalar_ptr_iterator_tag tag = cyw(_First, _First);
        eeo(_First, _Count, _Pval, _Al, dbt(_First), tag);
    }

    /// <summary>
    /// Fills doubles the same way, ending in efb.
    /// </summary>
    internal static unsafe void eea(double* _First, uint _Count, double* _Pval, aeq* _Al)
    {
        _Scalar_ptr_iterator_tag tag = eeq(_First, _First);
        eer(_First, _Count, _Pval, _Al, eep(_First), tag);
    }

    /// <summary>
    /// Fills 12-byte blocks through eeu, chosen by a non-scalar tag instead of the scalar path used
    /// for ints and doubles.
    /// </summary>
    internal static unsafe void eeb(aek* _First, uint _Count, aek* _Pval, aeu* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = eet(_First, _First);
        eeu(_First, _Count, _Pval, _Al, ees(_First), tag);
    }

    /// <summary>
    /// The tagged overload it selects does nothing, since doubles need no destruction.
    /// </summary>
    internal static unsafe void eec(double* _First, double* _Last, aeq* _Al)
    {
        _Scalar_ptr_iterator_tag tag = eeq(_First, _Last);
        eec(_First, _Last, _Al, tag);
    }

    /// <summary>
    /// Selects the overload that destroys each 12-byte block in [_First, _Last).
    /// </summary>
    internal static unsafe void eee(aek* _First, aek* _Last, aeu* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = eet(_First, _Last);
        eee(_First, _Last, _Al, tag);
    }

    /// <summary>
    /// Allocates _Count doubles. A zero count returns null without allocating; a count above
    /// 536870911, where _Count × 8 would overflow, or a null from new leads to emu.
    /// </summary>
    internal static unsafe double* eeg(uint _Count, double* hint)
    {
        void* ptr = null;
        if (_Count != 0u)
        {
            if (536870911u >= _Count)
            {
                ptr = @new(_Count * 8u);
            }

            if (ptr == null)
            {
                emu();
            }
        }

        return (double*)ptr;
    }

    /// <summary>
    /// Same as eeg for 12-byte blocks, with the limit 357913941.
    /// </summary>
    internal static unsafe aek* eeh(uint _Count, aek* hint)
    {
        void* ptr = null;
        if (_Count != 0u)
        {
            if (357913941u >= _Count)
            {
                ptr = @new(_Count * 12u);
            }

            if (ptr == null)
            {
                emu();
            }
        }

        return (aek*)ptr;
    }

    internal static unsafe void eeo(int* _First, uint _Count, int* _Pval, xr* allocator, int* hint, _Scalar_ptr_iterator_tag tag)
    {
        efa(_First, _Count, _Pval);
    }

    internal static unsafe double* eep(double* _First)
    {
        double* result = null;
        return result;
    }

    internal static unsafe _Scalar_ptr_iterator_tag eeq(double* _First, double* _Last)
    {
        return default(_Scalar_ptr_iterator_tag);
    }

    internal static unsafe void eer(double* _First, uint _Count, double* _Pval, aeq* allocator, double* hint, _Scalar_ptr_iterator_tag tag)
    {
        efb(_First, _Count, _Pval);
    }

    internal static unsafe aek* ees(aek* _First)
    {
        aek* result = null;
        return result;
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag eet(aek* _First, aek* _Last)
    {
        return default(_Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe void eec(double* _First, double* _Last, aeq* _Al, _Scalar_ptr_iterator_tag tag)
    {
    }

    internal static unsafe void eee(aek* _First, aek* _Last, aeu* _Al, _Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            // The chain efd, efp, efx and ega with flag 0 runs dzk on the block without freeing
            // its memory.
            efd(_Al, _First);
            _First = (aek*)((nint)_First + 12L);
        }
    }

    internal static unsafe aec* eez(aec* _Iter, double* _Right)
    {
        return efk(_Iter, _Right);
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive ints and returns one past the last written; a zero
    /// count writes nothing and returns _Dest.
    /// </summary>
    internal static unsafe int* efa(int* _Dest, uint _Count, int* _Val)
    {
        while (_Count > 0u)
        {
            _Count -= 1u;
            *_Dest = *_Val;
            _Dest = (int*)((nint)_Dest + 4L);
        }

        return _Dest;
    }

    /// <summary>
    /// Same fill for doubles, advancing 8 bytes per element.
    /// </summary>
    internal static unsafe double* efb(double* _Dest, uint _Count, double* _Val)
    {
        while (_Count > 0u)
        {
            _Count -= 1u;
            *_Dest = *_Val;
            _Dest = (double*)((nint)_Dest + 8L);
        }

        return _Dest;
    }

    internal static unsafe void efc(aeu* h, aek* _Ptr, aek* _Val)
    {
        efo((aeo*)h, _Ptr, efn(_Val));
    }

    internal static unsafe void efd(aeu* h, aek* _Ptr)
    {
        efp((aeo*)h, _Ptr);
    }

    internal static unsafe double* efe(double* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Copies the doubles in [_First, _Last) to _Dest through efq and returns the end of the copy.
    /// </summary>
    internal static unsafe double* eff(double* _First, double* _Last, double* _Dest, aeq* _Al)
    {
        _Scalar_ptr_iterator_tag tag = eeq(_First, _Dest);
        return efq(_First, _Last, _Dest, _Al, eep(_First), tag);
    }

    internal static unsafe double** efg(double** _Dest, double* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static unsafe aek* efh(aek* _Src)
    {
        return _Src;
    }

    internal static unsafe aek* efi(aek* _First, aek* _Last, aek* _Dest, aeu* _Al)
    {
        _Nonscalar_ptr_iterator_tag tag = eet(_First, _Dest);
        return efr(_First, _Last, _Dest, _Al, ees(_First), tag);
    }

    internal static unsafe aek** efj(aek** _Dest, aek* _Src)
    {
        *(int*)_Dest = (int)_Src;
        return _Dest;
    }

    internal static unsafe aec* efk(aec* h, double* _Right)
    {
        *(int*)h = (int)_Right;
        return h;
    }

    internal static unsafe double* efl(aec* h)
    {
        return (double*)*(int*)h;
    }

    /// <summary>
    /// Less-than test on the pointed-to doubles; a NaN operand makes it false in both directions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool efm(aee* h, double* _Left, double* _Right)
    {
        return *_Left < *_Right;
    }

    internal static unsafe aek* efn(aek* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void efo(aeo* _Al, aek* _Ptr, aek* _Val)
    {
        efs(_Al, _Ptr, efn(_Val));
    }

    internal static unsafe void efp(aeo* _Al, aek* _Ptr)
    {
        efx(_Al, _Ptr);
    }

    /// <summary>
    /// The count is the byte distance divided by 8. memmove copies count × 8 bytes and handles
    /// overlapping ranges, and the result is _Dest advanced by count: 3 doubles copied to address
    /// 1000 return 1024.
    /// </summary>
    internal static unsafe double* efq(double* _First, double* _Last, double* _Dest, aeq* allocator, double* hint, _Scalar_ptr_iterator_tag tag)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 3);
        return (double*)((nint)memmove(_Dest, _First, count * 8u) + (int)(count * 8u));
    }

    internal static unsafe aef* dzl(aek* h, aef* _Dest)
    {
        ebk(_Dest, (double*)*(int*)h, (_Container_base0*)h);
        return _Dest;
    }

    internal static unsafe aef* dzm(aek* h, aef* _Dest)
    {
        ebk(_Dest, (double*)*(int*)((nint)h + 4L), (_Container_base0*)h);
        return _Dest;
    }

    internal static unsafe aeq* ecy(aeq* h, aem* _Right)
    {
        eay((aem*)h, _Right);
        return h;
    }

    /// <summary>
    /// Passes h to efw as the destination, which calls eay; eay returns its first argument without
    /// reading the other.
    /// </summary>
    internal static unsafe aem* efv(aem* h, aem* _Al)
    {
        efw(_Al, h);
        return h;
    }

    internal static unsafe aem* efw(aem* h, aem* _Dest)
    {
        eay(_Dest, h);
        return _Dest;
    }

    [SpecialName]
    internal static unsafe aem* eay(aem* h, aem* _Right)
    {
        return h;
    }

    internal static unsafe void efx(aeo* h, aek* _Ptr)
    {
        ega(_Ptr, 0u);
    }

    internal static unsafe void efy(aeu* h, aek* _Ptr, aek* _Val)
    {
        egc((aeo*)h, _Ptr, egb(_Val));
    }

    /// <summary>
    /// Destroys the block with dzk and frees it with delete only when bit 0 of flags is set; efx
    /// passes 0, so the memory is kept. The address is returned either way.
    /// </summary>
    internal static unsafe void* ega(aek* h, uint flags)
    {
        dzk(h);
        if ((flags & 1u) != 0u)
        {
            delete(h);
        }

        return h;
    }

    internal static unsafe aek* egb(aek* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void egc(aeo* _Al, aek* _Ptr, aek* _Val)
    {
        ege(_Al, _Ptr, egb(_Val));
    }

    internal static unsafe double* egf(double* _First, double* _Last, double* _Dest, aeq* _Al)
    {
        _Scalar_ptr_iterator_tag tag = eqz(_First, _Dest);
        return egi(_First, _Last, _Dest, _Al, tag);
    }

    internal static unsafe double* egg(aef* h)
    {
        return (double*)*(int*)h;
    }

    /// <summary>
    /// Moves the array: after eok handles the container bases, _Right's three pointers are copied
    /// into h and then zeroed, leaving _Right empty and h holding the storage. h's own previous
    /// pointers are overwritten.
    /// </summary>
    internal static unsafe void egh(aek* h, aek* _Right, aeg tag)
    {
        eok((_Container_base0*)h, (_Container_base0*)_Right);
        *(int*)h = *(int*)_Right;
        *(int*)((nint)h + 4L) = *(int*)((nint)_Right + 4L);
        *(int*)((nint)h + 8L) = *(int*)((nint)_Right + 8L);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4L) = 0;
        *(int*)((nint)_Right + 8L) = 0;
    }

    internal static unsafe _Scalar_ptr_iterator_tag eqz(double* _First, double* _Last)
    {
        return default(_Scalar_ptr_iterator_tag);
    }
}
