/*
 * Module1 holds the shared helpers of a G-code motion controller. It declares native imports from
 * the C runtime and KERNEL32, plus small float and int math wrappers. It has handlers that switch
 * modal state such as units, fixture index and incremental mode in static fields, and routines
 * that clamp or reset each axis's MotorStructure. Per-axis loops walk a contiguous block of motors
 * from _FirstAxisMotorPtr up to and including _LastAxisMotorPtr. Several unit conversions read
 * _ConvertValueToMM, so the G20 or G21 handler must run before arguments are converted.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* EncodePointer(void* _Ptr);

    /// <summary>
    /// The C runtime float helpers use the Cdecl convention, and UpdateAxisLimitAndRates uses them
    /// to bound a motor's rates.
    /// </summary>
    [DllImport("ucrtbase.dll", EntryPoint = "fminf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float fminf(float p0, float p1);

    [DllImport("ucrtbase.dll", EntryPoint = "fmaxf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float fmaxf(float p0, float p1);

    [DllImport("ucrtbase.dll", EntryPoint = "_errno", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int* _errno();

    [DllImport("ucrtbase.dll", EntryPoint = "roundf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float roundf(float p0);

    [DllImport("ucrtbase.dll", EntryPoint = "__acrt_iob_func", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern _iobuf* __acrt_iob_func(uint p0);

    [DllImport("ucrtbase.dll", EntryPoint = "strpbrk", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern sbyte* strpbrkNative(sbyte* p0, sbyte* p1);

    [DllImport("ucrtbase.dll", EntryPoint = "strtof", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float strtof(sbyte* p0, sbyte** p1);

    [DllImport("ucrtbase.dll", EntryPoint = "fgets", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern sbyte* fgets(sbyte* p0, int p1, _iobuf* p2);

    [DllImport("ucrtbase.dll", EntryPoint = "fclose", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int fclose(_iobuf* p0);

    [DllImport("ucrtbase.dll", EntryPoint = "fopen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern _iobuf* fopen(sbyte* p0, sbyte* p1);

    [DllImport("ucrtbase.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* memmove(void* p0, void* p1, uint p2);

    [DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("ucrtbase.dll", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    internal static sbyte* strpbrk(sbyte* _String, sbyte* _Control)
    {
        return strpbrkNative(_String, _Control);
    }

    internal static float fabsf(float _X)
    {
        return (float)Math.Abs((Double)_X);
    }

    internal static float fmodf(float _X, float _Y)
    {
        // The remainder is computed in double with C# % semantics, so its sign follows _X: -7 % 3
        // gives -1.
        return (float)((Double)_X % (Double)_Y);
    }

    internal static float sqrtf(float _X)
    {
        return (float)Math.Sqrt((Double)_X);
    }

    internal static int imin(int a, int b)
    {
        int result;
        // On a tie, b is returned; the value is the same either way.
        if (a >= b)
        {
            result = b;
        }
        else
        {
            result = a;
        }
        return result;
    }

    internal static int imax(int a, int b)
    {
        int result;
        if (a <= b)
        {
            result = b;
        }
        else
        {
            result = a;
        }
        return result;
    }

    internal static float iFitWithinRange(int value, int low, int high)
    {
        // The low bound is tested first, so if low exceeds high, any value at or below low returns
        // low.
        if (value <= low)
        {
            return low;
        }

        if (value >= high)
        {
            return high;
        }

        return value;
    }

    internal static float fFitWithinRange(float value, float low, float high)
    {
        if (value <= low)
        {
            return low;
        }

        if (value >= high)
        {
            return high;
        }

        return value;
    }

    internal static int getArgFraction(float arg)
    {
        // Rounding absorbs float error: 1.3 - 1 gives about 0.29999995, times 10 is 2.9999995, and
        // roundf makes 3. For negative args the cast truncates toward zero, so -1.3 yields -3.
        return (int)roundf((float)((arg - (float)(int)arg) * 10));
    }

    internal static float convertArgToMM(float Value)
    {
        // After G20, an argument of 2 becomes 2 * 25.4 = 50.8; after G21 it stays 2.
        return (_ConvertValueToMM * Value);
    }

    internal static void SetAxisHomePosition(MotorStructure* M)
    {
        int num;
        // The home pulse count seeds both the homing offset and the raw counter.
        // CoarseHomePosition is that position in units minus all motor offsets; for example, 0.01
        // units per pulse and 500 pulses give 5 minus the offsets.
        num = M->HomePositionInPulses;
        M->HomingOffsetInPulses = num;
        M->RawPulses = num;
        M->CoarseHomePosition = (float)(((Double)M->UnitsPerPulse * (float)num) - SumOfAllMotorOffsets(M));
    }

    internal static void G_Code_G20()
    {
        _ConvertValueToMM = 25.4f;
        // This factor is 1 / 25.4, the inverse of _ConvertValueToMM.
        _ConvertValueFromMM = 0.03937008f;
    }

    internal static void G_Code_G21()
    {
        _ConvertValueToMM = 1f;
        _ConvertValueFromMM = 1f;
    }

    internal static void G_Code_G53()
    {
        // G53 only resets the index to 0 and does not call SetFixtureOffset, unlike G54 to G59,
        // which pass their own index 1 to 6.
        _CurrentFixtureIndex = 0;
    }

    internal static void G_Code_G54()
    {
        _CurrentFixtureIndex = 1;
        SetFixtureOffset(1);
    }

    internal static void G_Code_G55()
    {
        _CurrentFixtureIndex = 2;
        SetFixtureOffset(2);
    }

    internal static void G_Code_G56()
    {
        _CurrentFixtureIndex = 3;
        SetFixtureOffset(3);
    }

    internal static void G_Code_G57()
    {
        _CurrentFixtureIndex = 4;
        SetFixtureOffset(4);
    }

    internal static void G_Code_G58()
    {
        _CurrentFixtureIndex = 5;
        SetFixtureOffset(5);
    }

    internal static void G_Code_G59()
    {
        _CurrentFixtureIndex = 6;
        SetFixtureOffset(6);
    }

    internal static void G_Code_G90()
    {
        _IncrementalMove = 0;
    }

    internal static void G_Code_G91()
    {
        _IncrementalMove = 1;
    }

    internal static void G_Code_G93()
    {
        for (MotorStructure* motor = _FirstAxisMotorPtr; motor <= _LastAxisMotorPtr; motor++)
        {
            motor->AxisAbsoluteOffsetInMM = 0f;
        }
    }

    internal static void M_Code_M30()
    {
        _CurrentFixtureIndex = 0;
        _CurrentHeadIndex = 0;
        _CurrentLengthIndex = 0;
        // The turbo distance is reset to 1e7, and the totals are recalculated after the indices
        // are cleared.
        _TurboModeDistance = 1e+07f;
        UpdateTotalTime();
        UpdateTotalDist();
    }

    internal static float ClampToAxisLimitsInUPS(MotorStructure* M, float RateInUPS)
    {
        float num3;
        var value = M->MinRate_Units_per_Sec;
        var high = M->MaxRate_Units_Per_Sec;
        // The minimum is checked first. If the limits cross, such as min 5 and max 3, a rate of 4
        // returns 5 and a rate of 6 returns 3.
        if (RateInUPS <= value)
        {
            num3 = value;
        }
        else if (RateInUPS >= high)
        {
            num3 = high;
        }
        else
        {
            num3 = RateInUPS;
        }

        return num3;
    }

    internal static float ClampAndWarnToAxisLimitsInUPS(MotorStructure* M, float MotionRateInUnits)
    {
        // The maximum is applied before the minimum, so when the limits cross the result always
        // ends at the minimum.
        var units = M->MaxRate_Units_Per_Sec;
        if (MotionRateInUnits > units)
        {
            MotionRateInUnits = units;
        }

        var value = M->MinRate_Units_per_Sec;
        if (MotionRateInUnits < value)
        {
            MotionRateInUnits = value;
        }

        return MotionRateInUnits;
    }

    internal static void UpdateAxisLimitAndRates(MotorStructure* M)
    {
        // The rate bounds are tightened first, to at least 0.001 and at most 1000. The
        // ClampToAxisLimitsInUPS calls below read these updated fields, so this order must be
        // kept.
        M->MinRate_Units_per_Sec = fmaxf(M->MinRate_Units_per_Sec, 0.001f);
        M->MaxRate_Units_Per_Sec = fminf(M->MaxRate_Units_Per_Sec, 1000f);
        M->JogRate_Units_Per_Sec = ClampToAxisLimitsInUPS(M, M->JogRate_Units_Per_Sec);
        M->BeginMoveAccelRate_Units_Per_Sec = ClampToAxisLimitsInUPS(M, M->BeginMoveAccelRate_Units_Per_Sec);
        M->EndMoveDecelRate_Units_Per_Sec = ClampToAxisLimitsInUPS(M, M->EndMoveDecelRate_Units_Per_Sec);
        M->ZJogRate_Units_Per_Sec = ClampToAxisLimitsInUPS(M, M->ZJogRate_Units_Per_Sec);
        M->ZAccelRate_Units_Per_Sec = ClampToAxisLimitsInUPS(M, M->ZAccelRate_Units_Per_Sec);
        M->ZDecelRate_Units_Per_Sec = ClampToAxisLimitsInUPS(M, M->ZDecelRate_Units_Per_Sec);
        // With 10 pulses per unit, MicroStepSize becomes roundf(3600) = 3600.
        M->MicroStepSize = ((int)roundf((M->PulsesPerUnit * 360f)));
    }

    internal static void UpdateAxisTravelLimits(MotorStructure* M)
    {
        // For example, 360 degrees at 10 pulses per unit gives 3600 pulses; the product is formed
        // in double and then rounded.
        M->MaxTravelInPulses = ((int)roundf((float)((Double)M->MaxTravelInDegrees * (Double)M->PulsesPerUnit)));
    }

    internal static int ClampAndWarnToAxisRangeInPulses(byte* clamped, MotorStructure* M, int OffsetDestinationInPulses, byte homing)
    {
        *clamped = 0;
        // *clamped is cleared before any check, so callers see 0 whenever the destination passes
        // through unchanged. A nonzero homing flag skips all clamping.
        if (homing == 0)
        {
            int num;
            num = M->RangeType;
            // RangeType 0 always clamps. RangeType 1 clamps only when MaxTravelInDegrees is
            // non-zero, and any other type is never clamped.
            if ((num == 0) || ((num == 1) && (M->MaxTravelInDegrees != 0)))
            {
                num = M->MaxTravelInPulses;
                // With MaxTravelInPulses 3600, a destination of 4000 returns 3600 and sets
                // *clamped; -5 returns 0. Either case also moves CoarseHomePosition to the
                // matching end minus all motor offsets.
                if (OffsetDestinationInPulses > num)
                {
                    OffsetDestinationInPulses = num;
                    M->CoarseHomePosition = (float)((Double)M->MaxTravelInDegrees - SumOfAllMotorOffsets(M));
                    *clamped = 1;
                }
                else if (OffsetDestinationInPulses < 0)
                {
                    OffsetDestinationInPulses = 0;
                    M->CoarseHomePosition = (float)(0 - SumOfAllMotorOffsets(M));
                    *clamped = 1;
                }
            }
        }

        return OffsetDestinationInPulses;
    }

    internal static void ClearAllMotorG92Offset()
    {
        for (MotorStructure* motor = _FirstAxisMotorPtr; motor <= _LastAxisMotorPtr; motor++)
        {
            motor->AxisAbsoluteOffsetInMM = 0f;
        }
    }

    internal static void ClearAllMotorFixtureOffsets()
    {
        for (MotorStructure* motor = _FirstAxisMotorPtr; motor <= _LastAxisMotorPtr; motor++)
        {
            // Each motor holds 16 fixture offsets, and all are zeroed, including slot 0.
            for (int i = 0; i < 16; i++)
            {
                motor->FixtureOffsets[i] = 0f;
            }
        }
    }

    internal static void ClearAllMotorHeadOffsets()
    {
        for (MotorStructure* motor = _FirstAxisMotorPtr; motor <= _LastAxisMotorPtr; motor++)
        {
            // Each motor holds 60 head offset slots.
            for (int i = 0; i < 60; i++)
            {
                motor->HeadOffsets[i] = 0f;
            }
        }
    }

    internal static void ResetAllMotionOffsetIndices()
    {
        _CurrentFixtureIndex = 0;
        _CurrentHeadIndex = 0;
        _CurrentLengthIndex = 0;
    }

    internal static void ClearAllMotorFlags()
    {
        for (MotorStructure* motor = _FirstAxisMotorPtr; motor <= _LastAxisMotorPtr; motor++)
        {
            // Flags on disabled motors are left as they are.
            if (motor->Enabled != 0)
            {
                motor->MotorFlag1 = 0;
                motor->MotorFlag2 = 0;
            }
        }
    }

    internal static float calculateIsrLimitedSpeed(MotionEntryStruct* curr, int dominantAxisPulses, int totalPulses, int numAxesInvolvedInMove)
    {
        // The estimated per-move time charges 2.5 for each total pulse, plus 8.3 and 1.6 for each
        // extra axis, for each dominant-axis pulse. The sum is divided by 750000. For 2 axes, 1000
        // dominant pulses and 1500 total, this is (9.9 * 1000 + 3750) / 750000 = 0.0182, so a max
        // rate of 10 yields about 549.45.
        float ret = totalPulses * 2.5f;

        float isrTime = (float)((float)((((numAxesInvolvedInMove - 1) * (Double)1.6f) + 8.3f) * dominantAxisPulses) + (Double)ret) / 750000f;

        return (float)((Double)curr->MaxRateUnitsPerSec / (Double)isrTime);
    }

    internal static int parseRemainingArgs(sbyte** p)
    {
        int result;

        do
        {
            // The same cursor pointer is passed on each call. The loop stops at the first non-zero
            // result and returns it, so 0 is never returned.
            result = parseNextArg(p);
        }
        while (result == 0);

        return result;
    }

    internal static byte inList(int code, int* list)
    {
        // The list is terminated by -1, so -1 itself can never be matched. For example, with {54,
        // 55, -1}, code 55 returns 1 and code 56 returns 0.
        for (int i = 0; list[i] != -1; i++)
        {
            if (list[i] == code)
            {
                return 1;
            }
        }

        return 0;
    }
}
