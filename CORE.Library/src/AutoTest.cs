/*
 * Attribute that stores an argument list and an expected result on a struct or method; the second
 * constructor also stores a type and that type's own argument list.
 */
using System;

namespace CORE.Library
{
    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Method)]
    public class AutoTest : Attribute
    {
        public object[] Parameters;
        public object Expected;
        public Type InstanceType;
        public object[] InstanceParameters;
        public bool IsStatic;

        /// <summary>
        /// Leaves InstanceType and InstanceParameters null and sets IsStatic to true.
        /// </summary>
        public AutoTest(object[] parameters, object expected)
        {
            Parameters = parameters;
            Expected = expected;
            IsStatic = true;
        }

        public AutoTest(Type instanceType, object[] instanceParameters, object[] parameters, object expected)
        {
            Parameters = parameters;
            Expected = expected;
            InstanceType = instanceType;
            InstanceParameters = instanceParameters;
            IsStatic = false;
        }

    }
}
