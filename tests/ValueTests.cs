/*
 * Tests how ValueBase subclasses take values: by Assign from another kind, or by setting
 * _DataValue directly. The two paths convert differently on fractions and overflow. The tests also
 * cover tags and clones, and ArrayValue2, which reads and writes one element of an array it shares
 * with the caller.
 */
using System;
using Xunit;

public class ValueTests
{
    private enum Level
    {
        Low = 3
    }

    /// <summary>
    /// Builds a value of kind T holding the raw value and tag; ToLong and ToSByte below Assign a
    /// source and read back the raw result.
    /// </summary>
    private static T Of<T>(object value, object tag = null) where T : ValueBase, new()
    {
        T result = new T();
        result._DataValue = value;
        result.SetTag(tag);
        return result;
    }

    private static long ToLong(ValueBase source)
    {
        return (long)new LongValue().Assign(source)._DataValue;
    }

    private static sbyte ToSByte(ValueBase source)
    {
        return (sbyte)new SByteValue().Assign(source)._DataValue;
    }

    [Fact]
    public void LongValueTakesOtherKinds()
    {
        // Assign truncates fractions (2.9 and 2.5m give 2), wraps ulong.MaxValue to -1, maps true
        // to 1 and takes an enum's number.
        Assert.Equal(2, ToLong(Of<DoubleValue>(2.9)));
        Assert.Equal(2, ToLong(Of<DecimalValue>(2.5m)));
        Assert.Equal(-1, ToLong(Of<ULongValue>(ulong.MaxValue)));
        Assert.Equal(1, ToLong(Of<BooleanValue>(true)));
        Assert.Equal(3, ToLong(new EnumValueWrapper(Level.Low)));
        Assert.Equal(-7, ToLong(Of<SByteValue>(-7)));
    }

    [Fact]
    public void SByteValueTakesOtherKinds()
    {
        // 300 wraps to 44 (300 - 256), "12" is parsed, and 65535 wraps to -1.
        Assert.Equal(44, ToSByte(Of<IntValue>(300)));
        Assert.Equal(12, ToSByte(Of<StringValue>("12")));
        Assert.Equal(-1, ToSByte(Of<UShortValue>(65535)));
        Assert.Equal(3, ToSByte(new EnumValueWrapper(Level.Low)));
        Assert.Equal(9, ToSByte(Of<LongValue>(9L)));
    }

    [Fact]
    public void CastsWrapAndTruncateWhereConvertRoundsAndChecks()
    {
        LongValue number = new LongValue();
        // Set directly, a float is truncated (2.9f gives 2) but a decimal is rounded (3.5m gives
        // 4). Assign from a decimal too large for long throws instead.
        number._DataValue = 2.9f;
        Assert.Equal(2L, number.Value());
        number._DataValue = 3.5m;
        Assert.Equal(4L, number.Value());
        Assert.Throws<OverflowException>(() => new LongValue().Assign(Of<DecimalValue>(1e20m)));

        SByteValue small = new SByteValue();
        // A byte of 200 wraps to -56 and -3.9 truncates to -3, while "200" and 200m throw
        // OverflowException.
        small._DataValue = (byte)200;
        Assert.Equal(-56, small.GetValue());
        small._DataValue = -3.9;
        Assert.Equal(-3, small.GetValue());
        Assert.Throws<OverflowException>(() => small._DataValue = "200");
        Assert.Throws<OverflowException>(() => small._DataValue = 200m);
    }

    [Fact]
    public void TagIsCopiedBeforeAnUnsupportedKindThrows()
    {
        SByteValue small = new SByteValue();
        Assert.Throws<ArgumentOutOfRangeException>(() => small.Assign(Of<DecimalValue>(1m, "tag")));
        Assert.Equal("tag", small.GetTag());
        LongValue number = new LongValue();
        Assert.Throws<ArgumentOutOfRangeException>(() => number.Assign(Of<StringValue>("1", "other")));
        Assert.Equal("other", number.GetTag());
    }

    [Fact]
    public void ArrayValueReadsAndWritesOneElement()
    {
        int[,] grid = { { 1, 2 }, { 3, 4 } };
        ArrayValue2 element = new ArrayValue2();
        element.SetElements(grid);
        // Indices {1, 0} select grid[1, 0], which is 3; writing 30 through _DataValue lands in the
        // caller's grid.
        element.SetIndices(new[] { 1, 0 });
        Assert.Equal(3, element._DataValue);
        element._DataValue = 30;
        Assert.Equal(30, grid[1, 0]);
        // The clone shares the same array, so its write also lands in grid.
        ArrayValue2 copy = (ArrayValue2)element.Clone();
        copy._DataValue = 31;
        Assert.Equal(31, grid[1, 0]);
    }

    [Fact]
    public void ClonesCarryValueAndTag()
    {
        LongValue number = Of<LongValue>(5L, "a");
        LongValue numberCopy = (LongValue)number.Clone();
        // Changing the original after cloning leaves the copy at 5, so the two do not share their
        // value.
        number.Value(6);
        Assert.Equal(5L, numberCopy.Value());
        Assert.Equal("a", numberCopy.GetTag());

        SByteValue small = Of<SByteValue>(-5, "b");
        SByteValue smallCopy = (SByteValue)small.Clone();
        Assert.Equal(-5, smallCopy.GetValue());
        Assert.Equal("b", smallCopy.GetTag());

        ArrayValue2 element = new ArrayValue2();
        element.SetCaption("c");
        element.SetTag("d");
        ArrayValue2 elementCopy = (ArrayValue2)element.Clone();
        Assert.Equal("c", elementCopy.GetCaption());
        Assert.Equal("d", elementCopy.GetTag());
    }

    [Fact]
    public void ArrayValuesMatchArraysByReferenceAndIndicesByValue()
    {
        // IsEqualTo needs the same array instance and index arrays with equal contents. A
        // different index, or a different array holding equal numbers, fails.
        int[] data = { 1, 2 };
        ArrayValue2 first = new ArrayValue2();
        first.SetElements(data);
        first.SetIndices(new[] { 1 });
        ArrayValue2 second = new ArrayValue2();
        second.Assign(first);
        second.SetIndices(new[] { 1 });
        Assert.True(first.IsEqualTo(second));
        second.SetIndices(new[] { 0 });
        Assert.False(first.IsEqualTo(second));
        second.SetIndices(new[] { 1 });
        second.SetElements(new[] { 1, 2 });
        Assert.False(first.IsEqualTo(second));
        // ArrayValue2 refuses to Assign from a LongValue.
        Assert.Throws<ArgumentOutOfRangeException>(() => second.Assign(new LongValue()));
    }
}
