/*
 * Checks the form-input validators, the ID-number parser and the IP-to-number conversion,
 * including how each treats empty, null and out-of-range input.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.solletra.project.module.utility
{
    [TestClass]
    public class ValidationTests
    {
        [TestMethod]
        public void FormInputThatFollowsTheRulesPasses()
        {
            Assert.IsTrue(Validation.ValidateNull(" a "));
            Assert.IsTrue(Validation.ValidateEmail("user@example.com"));
            Assert.IsTrue(Validation.ValidateChar("abcXYZ09"));
            Assert.IsTrue(Validation.ValidateAccount("user.name_1"));
            Assert.IsTrue(Validation.ValidateNumber("0123"));
            // 2147483647 is int.MaxValue, the largest value ValidateInt accepts; one more fails
            // below.
            Assert.IsTrue(Validation.ValidateInt("2147483647"));
            Assert.IsTrue(Validation.ValidateNullInt(5));
            Assert.IsTrue(Validation.ValidateDouble("-1e3"));
            Assert.IsTrue(Validation.ValidateKey("-key_1."));
            Assert.IsTrue(Validation.Compare("abc", "abc"));
        }

        [TestMethod]
        public void EmptyInputPassesTheFormatChecksAndNullFailsThem()
        {
            foreach (Func<string, bool> check in new Func<string, bool>[] {
                Validation.ValidateEmail, Validation.ValidateChar, Validation.ValidateAccount,
                Validation.ValidateNumber, Validation.ValidateInt, Validation.ValidateDouble, Validation.ValidateKey })
            {
                // Empty input passes every format check here, so a required field also needs
                // ValidateNull, while null fails them all.
                Assert.IsTrue(check(""));
                Assert.IsFalse(check(null));
            }
            Assert.IsFalse(Validation.ValidateNull("  "));
            Assert.IsFalse(Validation.ValidateNull(null));
            Assert.IsTrue(Validation.ValidateNullInt(null));
            // Two nulls do not count as equal, and the comparison is case-sensitive.
            Assert.IsFalse(Validation.Compare(null, null));
        }

        [TestMethod]
        public void FormInputThatBreaksTheRulesFails()
        {
            Assert.IsFalse(Validation.ValidateEmail("@example.com"));
            Assert.IsFalse(Validation.ValidateEmail("user"));
            Assert.IsFalse(Validation.ValidateChar("a b"));
            Assert.IsFalse(Validation.ValidateChar("é"));
            // Account names may not start or end with a dot, and a hyphen is not allowed.
            Assert.IsFalse(Validation.ValidateAccount(".ab"));
            Assert.IsFalse(Validation.ValidateAccount("ab."));
            Assert.IsFalse(Validation.ValidateAccount("a-b"));
            Assert.IsFalse(Validation.ValidateNumber("-5"));
            Assert.IsFalse(Validation.ValidateInt("2147483648"));
            Assert.IsFalse(Validation.ValidateInt("  "));
            Assert.IsFalse(Validation.ValidateNullInt(-1));
            // 1e999 overflows a double, so it is rejected just like plain text.
            Assert.IsFalse(Validation.ValidateDouble("1e999"));
            Assert.IsFalse(Validation.ValidateDouble("abc"));
            Assert.IsFalse(Validation.ValidateKey("a/b"));
            Assert.IsFalse(Validation.Compare("abc", "ABC"));
        }

        [TestMethod]
        public void IDNumberGivesBirthDateAndSex()
        {
            string sex;
            // The 18-digit form carries the birth date 19491231 in digits 7 to 14, and its 17th
            // digit, 2, is even, giving F.
            Assert.AreEqual(new DateTime(1949, 12, 31), Validation.ValidateIDNumber("11010519491231002X", out sex));
            Assert.AreEqual("F", sex);
            // The 15-digit form has a two-digit year, 491231 read as 1949, and its last digit, 3,
            // is odd, giving M.
            Assert.AreEqual(new DateTime(1949, 12, 31), Validation.ValidateIDNumber("110105491231003", out sex));
            Assert.AreEqual("M", sex);
        }

        [TestMethod]
        public void BadIDNumberGivesMinValue()
        {
            string sex;
            // A lowercase x, month 13, a 13-digit number, empty and null all give
            // DateTime.MinValue instead of throwing.
            foreach (string id in new[] { "11010519491231002x", "11010519491331002X", "1101054912310", "", null })
            {
                Assert.AreEqual(DateTime.MinValue, Validation.ValidateIDNumber(id, out sex), id);
            }
        }

        [TestMethod]
        public void IPAddressBecomesANumber()
        {
            Assert.AreEqual(3232235776d, Validation.GetIPNumberByString("192.168.1.1"));
            // Three parts throw instead of returning a value, so callers must pass a full
            // four-part dotted address.
            Assert.ThrowsException<IndexOutOfRangeException>(() => Validation.GetIPNumberByString("192.168.1"));
        }
    }
}
