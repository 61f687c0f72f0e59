// Stand-in for the Netsis ERP host program's COM interop assembly (NetOpenX50): lets the copied declarations build as that assembly's own types.
using System;

namespace NetOpenX50
{
    /// <summary>
    /// The declarations in Netsis_Kutuphanesi/src/NetOpenX50 were copied from an assembly that
    /// embedded them, and TypeIdentifier marks such embedded copies, which no other assembly can
    /// use. Built here they are the interop assembly's own types, so inside this namespace the name
    /// binds to this attribute, which means nothing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }
}
