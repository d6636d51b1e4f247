/*
 * Exposes the assembly name and the class name that identify a type.
 */
namespace AlneTia.Data.Processing.Interfaces {
    public interface ITypeInfo {
        string AssemblyName { get; }

        string ClassName { get; }
    }
}
