/*
 * Checks the hash helpers against the known digests of "abc", member copying between unlike
 * classes, the console dump of an object, and that the assembly setup runs.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace com.solletra.project.module.utility
{
    [TestClass]
    public class ObjectTests
    {
        public class Source
        {
            public string Name;
            public int Count;
            public long Size { get; set; }
            public string Note { get; set; }
        }

        public class Destination
        {
            public string Name;
            public long Count;
            public long Size { get; set; }
            public string Note { get { return "fixed"; } }
        }

        [TestMethod]
        public void HashesOfAKnownText()
        {
            Assert.AreEqual("900150983cd24fb0d6963f7d28e17f72", Encryption.MD5("abc"));
            // MD5 gives lowercase hex, and SHA256 gives the Base64 of the digest.
            Assert.AreEqual("ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=", Encryption.SHA256("abc"));
        }

        [TestMethod]
        public void CopyFillsMembersOfTheSameNameAndType()
        {
            Source source = new Source { Name = "a", Count = 3, Size = 9, Note = "n" };
            Destination destination = new Destination();
            // Two members copy, Name and Size; Count is skipped because int and long differ, and
            // Note because Destination's is read-only.
            Assert.AreEqual(2, ClassValueOperator.Copy(destination, source));
            Assert.AreEqual("a", destination.Name);
            Assert.AreEqual(0, destination.Count);
            Assert.AreEqual(9, destination.Size);
            // A null source copies nothing and returns 0 instead of throwing.
            Assert.AreEqual(0, ClassValueOperator.Copy(destination, null));
        }

        [TestMethod]
        public void PrintWritesEachProperty()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                ClassValueOperator.Print(new Source { Size = 42 });
            }
            finally
            {
                Console.SetOut(console);
            }
            // The name is padded to 18 characters before the value, and the output ends with End.
            StringAssert.Contains(output.ToString(), "Size              42");
            StringAssert.EndsWith(output.ToString().TrimEnd(), "End");
        }

        [TestMethod]
        public void AssemblySetupRuns()
        {
            // Passes as long as setup throws nothing when given a null context.
            DatabaseSetup.IntializeAssembly(null);
        }
    }
}
