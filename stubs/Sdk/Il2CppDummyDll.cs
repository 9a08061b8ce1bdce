// Stand-in for the Il2CppDummyDll attribute assembly (Il2CppDumper's TokenAttribute, AttributeAttribute, FieldOffsetAttribute): attributes that only carry their values.
using System;

namespace Il2CppDummyDll
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class TokenAttribute : Attribute
    {
        public string Token;
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class AttributeAttribute : Attribute
    {
        public string Name;
        public string RVA;
        public string Offset;
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class FieldOffsetAttribute : Attribute
    {
        public string Offset;
    }
}
