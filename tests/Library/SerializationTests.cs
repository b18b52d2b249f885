/*
 * Round-trips objects through the Binary and XML serializers and checks what each one refuses. The
 * binary tests write to a temp file, and the finally block deletes it even when an assertion
 * fails. One test passes a DefaultSerializationBinder to both the write and the read. Another
 * calls the binder directly to show how it resolves assembly and type names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CORE.Library.Geometries;
using CORE.Library.Serialization;
using CORE.Library.Testing;
using CORE.Library.Units;
using Xunit;

namespace CORE.Tests.Library
{
    public class SerializationTests
    {
        [Fact]
        public void ObjectsRoundTripThroughBinaryFilesWithAndWithoutTheBinder()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Vertex prints as comma-separated coordinates, so one string comparison covers
                // all three values.
                Binary.Serialize(new Vertex(1, 2, 3), path);
                Assert.Equal("1,2,3", Binary.DeserializeBinary<Vertex>(path).ToString());

                var binder = new DefaultSerializationBinder();
                Binary.Serialize(new List<LinearUnit> { LinearUnits.Feet }, path, binder);
                // After the trip through the binder, the Feet unit in the list is expected to
                // carry 3.2808399 as its Value.
                Assert.Equal(3.2808399, Binary.DeserializeBinary<List<LinearUnit>>(path, binder)[0].Value);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void BinaryFilesOfTypesTheProgramDoesNotWriteAreRefused()
        {
            string path = Path.GetTempFileName();
            try
            {
                Binary.Serialize(new Uri("http://example.com/"), path);
                // Reading back a type the program does not write fails with a
                // SerializationException, whether or not the binder is given.
                Assert.ThrowsAny<System.Runtime.Serialization.SerializationException>(() => Binary.DeserializeBinary<object>(path));
                Assert.ThrowsAny<System.Runtime.Serialization.SerializationException>(() => Binary.DeserializeBinary<object>(path, new DefaultSerializationBinder()));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TheBinderFindsTypesOfALoadedAssemblyWhateverItsVersion()
        {
            var binder = new DefaultSerializationBinder();
            Type type = typeof(SerializationTests);
            Assert.Equal(type, binder.BindToType(type.Assembly.FullName, type.FullName));
            // Only the assembly's simple name counts: a made-up version still resolves to the
            // loaded test assembly, and an assembly that is not loaded yields null instead of
            // throwing.
            Assert.Equal(type, binder.BindToType("CORE.Tests, Version=9.9.9.9, Culture=neutral, PublicKeyToken=null", type.FullName));
            Assert.Null(binder.BindToType("Missing, Version=1.0.0.0", "Missing.Type"));
        }

        [Fact]
        public void ObjectsRoundTripThroughXml()
        {
            var method = new TestMethod { Name = "Linear", Result = "Passed", Expected = 6.0, Parameters = new List<TestParameter> { new TestParameter("x", TestOperator.LargerThan, "1") } };
            string xml = XML.Serialize(method);
            // Enum values are written as their member names inside the element text.
            Assert.Contains("<Operator>LargerThan</Operator>", xml);

            var back = (TestMethod)XML.Deserialize(xml, typeof(TestMethod));
            // TestMethod's ToString joins Name and Result with a colon and a space.
            Assert.Equal("Linear: Passed", back.ToString());
            Assert.Equal(6.0, back.Expected);
            Assert.Equal("x", back.Parameters[0].Name);
            Assert.Equal(TestOperator.LargerThan, back.Parameters[0].Operator);
        }

        [Fact]
        public void TestMethodsAreWrittenToAndReadFromAFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                var methods = new TestMethods { Methods = new List<TestMethod> { new TestMethod { Name = "A", Result = "Passed" }, new TestMethod { Name = "B", Result = "Failed" } } };
                methods.ToFile(path);
                // TestMethods' ToString joins each method's text with a newline, in list order.
                Assert.Equal("A: Passed\nB: Failed", TestMethods.FromFile(path).ToString());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void XmlOfAnotherTypeIsRefused()
        {
            string xml = XML.Serialize(new TestMethods());
            // Deserializing with a target type that does not match the type the XML was written
            // for is expected to throw.
            Assert.ThrowsAny<System.Runtime.Serialization.SerializationException>(() => XML.Deserialize(xml, typeof(TestMethod)));
        }
    }
}
