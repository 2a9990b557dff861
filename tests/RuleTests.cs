/*
 * Checks that Button.ReturnYokuType puts 0 to 2 in BUTU, then each pair of numbers in the next
 * kind up to YASUMI at 15 and 16, and that numbers outside the range also give YASUMI.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuleTests
{
    [Fact]
    public void CardNumbersFallIntoKindBlocksAndOutsideNumbersCountAsYasumi()
    {
        // The first and last number of each block, then one below and one above the range.
        int[] numbers = { 0, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, -1, 17 };
        // kinds[i] is the expected kind for numbers[i], so both arrays must keep the same length
        // and order.
        Button.YokuType[] kinds =
        {
            Button.YokuType.BUTU, Button.YokuType.BUTU, Button.YokuType.GORAKU, Button.YokuType.GORAKU,
            Button.YokuType.IYASHI, Button.YokuType.IYASHI, Button.YokuType.LOVE, Button.YokuType.LOVE,
            Button.YokuType.SEICHO, Button.YokuType.SEICHO, Button.YokuType.SYOKU, Button.YokuType.SYOKU,
            Button.YokuType.TOUHI, Button.YokuType.TOUHI, Button.YokuType.YASUMI, Button.YokuType.YASUMI,
            Button.YokuType.YASUMI, Button.YokuType.YASUMI,
        };
        for (int i = 0; i < numbers.Length; i++)
        {
            Assert.Equal(kinds[i], Button.ReturnYokuType(numbers[i]));
        }
    }
}
