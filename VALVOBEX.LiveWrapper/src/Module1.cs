/*
 * Converts measurement result types and measurement function types between the wrapper enums in
 * VALVOBEX.LiveWrapper.Diffs and the Diff enums from SWPlatform.Live, in both directions. Each of
 * the four static methods is a switch with one case per accepted value, and any value outside
 * those cases raises a plain Exception whose message names a Diff get or set operation. The two
 * methods that convert to Diff types take an enum value, while the two that convert back read the
 * Diff value through a pointer. The methods keep no state, so they can be called in any order.
 */
using System;
using SWPlatform.Live;

internal unsafe partial class Module1
{
    /// <summary>
    /// Maps a wrapper result type to its Diff counterpart; for example MaxT becomes
    /// Diff.MEASUREMENT_RESULT_TYPE.MAX.
    /// </summary>
    internal static Diff.MEASUREMENT_RESULT_TYPE getNativeResultType(VALVOBEX.LiveWrapper.Diffs.MeasurementResultType resType)
    {
        Diff.MEASUREMENT_RESULT_TYPE result;
        switch (resType)
        {
            case VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.ValueT:
                result = Diff.MEASUREMENT_RESULT_TYPE.VALUE;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.MaxT:
                result = Diff.MEASUREMENT_RESULT_TYPE.MAX;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.MinT:
                result = Diff.MEASUREMENT_RESULT_TYPE.MIN;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.AverageT:
                result = Diff.MEASUREMENT_RESULT_TYPE.AVERAGE;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.StdDevT:
                result = Diff.MEASUREMENT_RESULT_TYPE.STDDEV;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.MedianT:
                result = Diff.MEASUREMENT_RESULT_TYPE.MEDIAN;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.IsoCoverageT:
                result = Diff.MEASUREMENT_RESULT_TYPE.ISO_COVERAGE;
                break;
            // Reached by any value that no case names, such as an integer cast to the enum, so an
            // unmapped value fails loudly instead of turning into a default Diff value.
            default:
                throw new Exception("Diff::SetMeasurementResultType failed. Unknown type");
        }
        // The copy into a second local does not change the returned value.
        Diff.MEASUREMENT_RESULT_TYPE nativeResultType = result;
        return nativeResultType;
    }

    /// <summary>
    /// Inverse of getNativeResultType for the seven matched values: a pointer to MAX gives MaxT,
    /// and passing that back to getNativeResultType gives MAX again.
    /// </summary>
    internal static unsafe VALVOBEX.LiveWrapper.Diffs.MeasurementResultType getResultType(Diff.MEASUREMENT_RESULT_TYPE* nativeType)
    {
        VALVOBEX.LiveWrapper.Diffs.MeasurementResultType result;
        // The caller must pass a pointer to a readable value; it is read once here and never
        // written, so the pointed-to memory is left unchanged.
        switch (*nativeType)
        {
            case Diff.MEASUREMENT_RESULT_TYPE.VALUE:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.ValueT;
                break;
            case Diff.MEASUREMENT_RESULT_TYPE.MAX:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.MaxT;
                break;
            case Diff.MEASUREMENT_RESULT_TYPE.MIN:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.MinT;
                break;
            case Diff.MEASUREMENT_RESULT_TYPE.AVERAGE:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.AverageT;
                break;
            case Diff.MEASUREMENT_RESULT_TYPE.STDDEV:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.StdDevT;
                break;
            case Diff.MEASUREMENT_RESULT_TYPE.MEDIAN:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.MedianT;
                break;
            case Diff.MEASUREMENT_RESULT_TYPE.ISO_COVERAGE:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementResultType.IsoCoverageT;
                break;
            // Raised for any Diff value without a case, so a Diff result type added without a
            // matching case here stops the call rather than returning a wrong type.
            default:
                throw new Exception("Diff::GetMeasurementResultType failed. Unknown type");
        }
        VALVOBEX.LiveWrapper.Diffs.MeasurementResultType resultType = result;
        return resultType;
    }

    /// <summary>
    /// Maps a wrapper function type to its Diff counterpart; for example Circle becomes
    /// Diff.MEASUREMENT_FUNCTION_TYPE.CIRCLE.
    /// </summary>
    internal static Diff.MEASUREMENT_FUNCTION_TYPE getNativeFuncType(VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType type)
    {
        Diff.MEASUREMENT_FUNCTION_TYPE result;
        switch (type)
        {
            case VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Spot:
                result = Diff.MEASUREMENT_FUNCTION_TYPE.SPOT;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Box:
                result = Diff.MEASUREMENT_FUNCTION_TYPE.BOX;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Circle:
                result = Diff.MEASUREMENT_FUNCTION_TYPE.CIRCLE;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Line:
                result = Diff.MEASUREMENT_FUNCTION_TYPE.LINE;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.RefTemp:
                result = Diff.MEASUREMENT_FUNCTION_TYPE.REFTEMP;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Diff:
                result = Diff.MEASUREMENT_FUNCTION_TYPE.DIFF;
                break;
            case VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Script:
                result = Diff.MEASUREMENT_FUNCTION_TYPE.SCRIPT;
                break;
            // Rejects any value not matched above, so adding a wrapper function type also needs a
            // new case here.
            default:
                throw new Exception("Diff::SetMeasurementFunctionType failed. Unknown type");
        }
        Diff.MEASUREMENT_FUNCTION_TYPE nativeFunctionType = result;
        return nativeFunctionType;
    }

    /// <summary>
    /// Inverse of getNativeFuncType for the seven matched values: a pointer to REFTEMP yields
    /// RefTemp, which maps back to REFTEMP.
    /// </summary>
    internal static unsafe VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType getFuncType(Diff.MEASUREMENT_FUNCTION_TYPE* nativeType)
    {
        VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType result;
        // The pointer is dereferenced once to pick the case and is not kept, so it only has to
        // stay valid for the length of this call.
        switch (*nativeType)
        {
            case Diff.MEASUREMENT_FUNCTION_TYPE.SPOT:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Spot;
                break;
            case Diff.MEASUREMENT_FUNCTION_TYPE.BOX:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Box;
                break;
            case Diff.MEASUREMENT_FUNCTION_TYPE.CIRCLE:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Circle;
                break;
            case Diff.MEASUREMENT_FUNCTION_TYPE.LINE:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Line;
                break;
            case Diff.MEASUREMENT_FUNCTION_TYPE.REFTEMP:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.RefTemp;
                break;
            case Diff.MEASUREMENT_FUNCTION_TYPE.DIFF:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Diff;
                break;
            case Diff.MEASUREMENT_FUNCTION_TYPE.SCRIPT:
                result = VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType.Script;
                break;
            // Raised for any Diff function type without a case, so a Diff value added without a
            // case here surfaces as this exception.
            default:
                throw new Exception("Diff::GetMeasurementFunctionType failed. Unknown type");
        }
        VALVOBEX.LiveWrapper.Diffs.MeasurementFunctionType functionType = result;
        return functionType;
    }
}
