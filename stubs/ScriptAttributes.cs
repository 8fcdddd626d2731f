// Stand-in for the attributes of the C#-to-JavaScript script compiler's own library, which no NuGet
// package serves: only the members that src/ uses, with no behaviour of the compiler itself.
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class ScriptNameAttribute : Attribute
    {
        public bool PreserveCase { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class ScriptImportAttribute : Attribute
    {
    }
}
