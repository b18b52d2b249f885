/*
 * Holds a list of test method records as data contracts and round-trips that list through an XML
 * file using the XML helper. Each record carries a name, a result, selection details, a path, a
 * list of named parameters with an operator each, and expected and actual values of any type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using CORE.Library.Serialization;

namespace CORE.Library.Testing { 
    [DataContract]
    public class TestMethods {
        [DataMember]
        public List<TestMethod> Methods;

        /// <summary>
        /// Debug friendly cast to string
        /// </summary>
        public override string ToString() {
            // Each method contributes one "Name: Result" line and the lines are joined with
            // newlines. An empty list yields an empty string, and a null list throws when it is
            // iterated.
            List<string> outputs = new List<string>();
            foreach (var method in Methods) {
                outputs.Add(method.ToString());
            }
            return string.Join("\n", outputs);
        }

        /// <summary>
        /// Deserialize XML file to TestMethods
        /// </summary>
        public static TestMethods FromFile(string path) {
            // Reads the whole file into one string before deserializing it. The cast throws if the
            // helper returns an object of another type, and passes a null through.
            string xml = File.ReadAllText(path);
            return (TestMethods)XML.Deserialize(xml, typeof(TestMethods));
        }

        /// <summary>
        /// Serialize TestMethods to XML file
        /// </summary>
        public void ToFile(string path) {
            string xmlSerializedTestMethods = XML.Serialize(this);
            // File.WriteAllText creates the file, or overwrites it if it already exists.
            File.WriteAllText(path, xmlSerializedTestMethods);
        }
    }
    [DataContract]
    public class TestMethod {
        [DataMember]
        public string Name;

        [DataMember]
        public string Result;

        [DataMember]
        public string SelectionType;

        [DataMember]
        public string SelectionCategory;

        [DataMember]
        public string Path;

        [DataMember]
        public List<TestParameter> Parameters;

        [DataMember]
        public object Expected;

        [DataMember]
        public object Actual;

        public override string ToString() {
            // For example, Name "Area" and Result "Passed" give "Area: Passed"; a null field
            // prints as empty text.
            return string.Format("{0}: {1}", Name, Result);
        }
    }
    [DataContract]
    public class TestParameter {
        [DataMember]
        public string Name;

        [DataMember]
        public string Value;

        [DataMember]
        public TestOperator Operator;

        public TestParameter(string name, TestOperator op, string value) {
            Name = name;
            Value = value;
            Operator = op;
        }
    }
}
