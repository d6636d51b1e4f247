/*
 * Looks up an export class by its simple type name in the first module of the executing assembly
 * and creates it through its public parameterless constructor. If no type matches (so types[0] is
 * out of range), the type does not derive from ExportBase, or the constructor throws, the result
 * is an ArgumentException with a localized message.
 */
using System;
using System.Reflection;

namespace AlneTia.Data.VehicleData.Export
{
    /// <summary>
    /// This class is a factory for export classes.
    /// </summary>
    public class ExportFactory
    {
        // liefert die gewünschte Export-Klasse
        public static ExportBase Create (string className)
        {
            // ClassName (FilterName) validieren
            Module [] modules =System.Reflection.Assembly.GetExecutingAssembly().GetModules(false);
            Module module=modules[0];
            Type[] types=module.FindTypes(System.Reflection.Module.FilterTypeName,className);
            ExportBase ret;

            try
            {
                ret =(ExportBase)Activator.CreateInstance (types[0]);
            }
            catch
            {
                throw new ArgumentException(Globals.ResourceHandler.GetString("exception_ClassFactory_UnknownClass", new object[]{className}));
            }

            return ret;
        }
    }
}
