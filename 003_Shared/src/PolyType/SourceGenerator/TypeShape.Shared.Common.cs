namespace PolyType.SourceGenerator
{
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the object shape for Carrier, wiring its property and constructor factories.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.Carrier> __Create_Carrier()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Shared.Common.Entities.Carrier>
            {
                PropertiesFactory = __CreateProperties_Carrier,
                ConstructorFactory = __CreateConstructor_Carrier,
            };

            // The shape needs its provider set before it is returned.
            objectShape.Provider = this;
            return objectShape;
        }
    }
}
