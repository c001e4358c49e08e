/*
 * Test helpers: a fluent equality assertion, and a Moq-backed film repository whose Films property
 * returns the films passed in.
 */
using Moq;
using NUnit.Framework;
using Domain.Entities;
using Domain.Repositories;

namespace UnitTests
{
    public static class UnitTestUtils
    {
        public static void AssertEqual<T>(this T value, T expected)
        {
            // NUnit takes the expected value first, so the order is swapped to keep its failure
            // messages right.
            Assert.AreEqual(expected, value);
        }

        public static IFilmsRepository MockFilmsRepository(params Film[] films)
        {
            var mock = new Mock<IFilmsRepository>();
            // Films returns the same array on every call.
            mock.Setup(x => x.Films).Returns(films);
            return mock.Object;
        }
    }
}
