/*
 * Checks Rand.NexString over 20 calls each at lengths 6, 10 and 12: the exact length and exactly
 * one letter.
 */
using System.Linq;
using BUSLayer;
using Xunit;

namespace iSales.Tests
{
    public class FunctionsTests
    {
        [Fact]
        public void NexString_gives_the_length_asked_for_with_one_letter()
        {
            foreach (int length in new[] { 6, 10, 12 })
                for (int i = 0; i < 20; i++)
                {
                    string s = Rand.NexString(length);
                    Assert.Equal(length, s.Length);
                    Assert.Equal(1, s.Count(char.IsLetter));
                }
        }
    }
}
