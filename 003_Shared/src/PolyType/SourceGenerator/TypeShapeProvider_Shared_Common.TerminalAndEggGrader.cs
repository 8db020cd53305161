#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// EggGrader is made through its parameterless constructor. MethodBaseFactory looks that
        /// constructor up by reflection, public or not, only when it is asked for.
        /// </summary>
        global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGrader() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGrader, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // The cast holds because __Create_EggGrader always makes an object shape.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrader>)EggGrader,
            DefaultConstructor = static () => new global::Shared.Common.Entities.EggGrader(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
            IsPublic = true
        };

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Terminal> Terminal
        {
            // Built on first read and then kept. When two threads build it at once, both get the
            // first one stored.
            get => __Terminal ?? __Init_Singleton(ref __Terminal, __Create_Terminal());
        }

        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Terminal> __Create_Terminal()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Terminal>
            {
                // These factories run only when asked for, after Terminal already returns this
                // instance.
                PropertiesFactory = __CreateProperties_Terminal,
                ConstructorFactory = __CreateConstructor_Terminal,
                Provider = this,
            };
        }

        /// <summary>
        /// Null until Terminal is first read. Only __Init_Singleton writes it.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Terminal>? __Terminal;

        /// <summary>
        /// Terminal declares no properties, so the shape lists none.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Terminal() => [];

        global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Terminal() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Terminal, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // The cast holds because __Create_Terminal always makes an object shape.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Terminal>)Terminal,
            DefaultConstructor = static () => new global::Shared.Common.Entities.Terminal(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
            IsPublic = true
        };

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrader> EggGrader
        {
            // Same pattern as Terminal: built once, and the first shape stored wins a race.
            get => __EggGrader ?? __Init_Singleton(ref __EggGrader, __Create_EggGrader());
        }

        /// <summary>
        /// Null until EggGrader is first read. Only __Init_Singleton writes it.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrader>? __EggGrader;

        private global::PolyType.ITypeShape<global::Shared.Common.Entities.EggGrader> __Create_EggGrader()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGrader>
            {
                PropertiesFactory = __CreateProperties_EggGrader,
                ConstructorFactory = __CreateConstructor_EggGrader,
                Provider = this,
            };
        }

        /// <summary>
        /// EggGrader declares no properties, so the shape lists none.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGrader() => [];

        // Keeps the first shape built when two threads build the same one at once.
        private static T __Init_Singleton<T>(ref T? field, T value) where T : class
            => global::System.Threading.Interlocked.CompareExchange(ref field, value, null) ?? value;
    }
}
