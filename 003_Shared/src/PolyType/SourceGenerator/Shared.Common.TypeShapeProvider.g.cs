#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGrader() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGrader, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrader>)EggGrader,
            DefaultConstructor = static () => new global::Shared.Common.Entities.EggGrader(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
            IsPublic = true
        };

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Terminal> Terminal
        {
            get => __Terminal ?? __Init_Singleton(ref __Terminal, __Create_Terminal());
        }

        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.Terminal> __Create_Terminal()
        {
            var __local = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Terminal>
            {
                PropertiesFactory = __CreateProperties_Terminal,
                ConstructorFactory = __CreateConstructor_Terminal,
            };

            __local.Provider = this;
            return __local;
        }
    }
}
