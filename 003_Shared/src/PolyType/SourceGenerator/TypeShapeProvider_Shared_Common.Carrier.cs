/*
 * Builds and caches the PolyType shape for Carrier. The Carrier property returns the cached shape,
 * or builds a new one and passes it with a ref to the __Carrier field to __Init_Singleton. The
 * object shape holds factory delegates rather than finished arrays, so property and constructor
 * shapes are built only when those factories run. Each property shape and the constructor shape
 * read the Carrier property for their declaring type. Each property's own type shape is looked up
 * through GetTypeShape by its runtime Type.
 */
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
        private ITypeShape<global::Shared.Common.Entities.Carrier> __Create_Carrier()
        {
            return new SourceGenObjectTypeShape<global::Shared.Common.Entities.Carrier>
            {
                // These are method groups, not results, so nothing here builds property or
                // constructor shapes yet.
                PropertiesFactory = __CreateProperties_Carrier,
                ConstructorFactory = __CreateConstructor_Carrier,
                // Provider is required, so it is set with the shape.
                Provider = this,
            };
        }

        /// <summary>
        /// The Carrier shape, built on first use and kept.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Carrier> Carrier
        {
            // The ?? means __Create_Carrier runs only while the field is still null; after that,
            // every read returns the stored instance.
            get => __Carrier ?? __Init_Singleton(ref __Carrier, __Create_Carrier());
        }

        /// <summary>
        /// Stays null until the first read of Carrier.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.Carrier>? __Carrier;

        /// <summary>
        /// The ten properties of Carrier in declaration order, each read and written through the property itself.
        /// </summary>
        private IPropertyShape[] __CreateProperties_Carrier() => new IPropertyShape[]
        {
            __CreateProperty_Carrier(0, "Id", static (ref obj) => obj.Id, static (ref obj, value) => obj.Id = value, nonNullable: true),
            __CreateProperty_Carrier(1, "Name", static (ref obj) => obj.Name, static (ref obj, value) => obj.Name = value, nonNullable: true),
            __CreateProperty_Carrier(2, "FullName", static (ref obj) => obj.FullName, static (ref obj, value) => obj.FullName = value, nonNullable: true),
            __CreateProperty_Carrier(3, "LocalName", static (ref obj) => obj.LocalName, static (ref obj, value) => obj.LocalName = value, nonNullable: true),
            __CreateProperty_Carrier(4, "Iata", static (ref obj) => obj.Iata, static (ref obj, value) => obj.Iata = value, nonNullable: true),
            __CreateProperty_Carrier(5, "Icao", static (ref obj) => obj.Icao, static (ref obj, value) => obj.Icao = value, nonNullable: true),
            __CreateProperty_Carrier(6, "IsActive", static (ref obj) => obj.IsActive, static (ref obj, value) => obj.IsActive = value, nonNullable: true),
            __CreateProperty_Carrier(7, "AvatarContentType", static (ref obj) => obj.AvatarContentType, static (ref obj, value) => obj.AvatarContentType = value, nonNullable: false),
            __CreateProperty_Carrier(8, "AvatarBlob", static (ref obj) => obj.AvatarBlob, static (ref obj, value) => obj.AvatarBlob = value, nonNullable: false),
            __CreateProperty_Carrier(9, "Roles", static (ref obj) => obj.Roles, static (ref obj, value) => obj.Roles = value, nonNullable: false),
        };

        /// <summary>
        /// TProperty is inferred from the getter and setter lambdas. For Roles it is string[], for
        /// IsActive bool and for AvatarBlob byte[]. The one nonNullable flag sets both the getter
        /// and the setter nullability.
        /// </summary>
        private IPropertyShape __CreateProperty_Carrier<TProperty>(
            int position,
            string name,
            Getter<global::Shared.Common.Entities.Carrier, TProperty> getter,
            Setter<global::Shared.Common.Entities.Carrier, TProperty> setter,
            bool nonNullable) => new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, TProperty>
        {
            // Position is the index in the array built above, from 0 for Id to 9 for Roles.
            Position = position,
            Name = name,
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Carrier>)Carrier,
            PropertyType = (ITypeShape<TProperty>)GetTypeShape(typeof(TProperty))!,
            Getter = getter,
            Setter = setter,
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = nonNullable,
            IsSetterNonNullable = nonNullable,
        };

        /// <summary>
        /// EmptyArgumentState means the constructor takes no arguments: a Carrier is made with
        /// new() and its values are then set through the property setters.
        /// </summary>
        private IConstructorShape __CreateConstructor_Carrier() => new SourceGenConstructorShape<global::Shared.Common.Entities.Carrier, EmptyArgumentState>
        {
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Carrier>)Carrier,
            DefaultConstructor = static () => new global::Shared.Common.Entities.Carrier(),
            IsPublic = true
        };
    }
}
