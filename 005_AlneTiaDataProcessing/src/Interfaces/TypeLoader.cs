/*
 * Loads types by name from assemblies stored in one directory given at construction. Each overload
 * gathers an assembly file name and a class name, from an ITypeInfo, from strings, or from an XML
 * node's assembly and class attributes, and ends in the string overload. That overload loads the
 * file with Assembly.LoadFile and looks up the class in it, wrapping load failures in an exception
 * that names the assembly.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace AlneTia.Data.Processing.Interfaces
{
    public class TypeLoader
    {

        #region public constructors


        /// <summary>
        /// The directory is stored as given and only used when a type is loaded.
        /// </summary>
        public TypeLoader(DirectoryInfo directory)
        {
            this.directory = directory;
        }


        #endregion


        #region public methods


        /// <summary>
        /// Passes the info's assembly and class names on to the string overload.
        /// </summary>
        public Type LoadType(ITypeInfo info)
        {
            if (info == null) throw new ArgumentNullException("info");
            return LoadType(info.AssemblyName, info.ClassName);
        }


        public Type LoadType(string assemblyName, string className)
        {
            if (string.IsNullOrEmpty(assemblyName)) throw new ArgumentNullException("assemblyName");
            if (string.IsNullOrEmpty(className)) throw new ArgumentNullException("className");

            Assembly _assembly;
            // assemblyName is a file name joined to the directory's full path, which gives
            // Assembly.LoadFile the absolute path it needs.
            try { _assembly = Assembly.LoadFile(Path.Combine(directory.FullName, assemblyName)); }
            catch (Exception _ex) { throw new Exception(string.Format("Could not load '{0}'", assemblyName), _ex); }
            
            Type _type;
            // Assembly.GetType(string) returns null when no such class exists, so this overload
            // can return null without throwing.
            try { _type = _assembly.GetType(className); }
            catch (Exception _ex) { throw new Exception(string.Format("Failed to load type '{0}' in '{1}'", className, assemblyName), _ex); }
            
            return _type;
        }


        /// <summary>
        /// Reads the required "assembly" and "class" attributes and turns a null type into an
        /// exception, unlike the string overload.
        /// </summary>
        public Type LoadType(XmlNode node)
        {
            var _attribute = node.Attributes["assembly"];
            if (_attribute == null || string.IsNullOrEmpty(_attribute.Value)) throw new XmlException("The mandatory attribute 'assembly' is missing.");
            string _assemblyName = _attribute.Value;

            _attribute = node.Attributes["class"];
            if (_attribute == null || string.IsNullOrEmpty(_attribute.Value)) throw new XmlException("The mandatory attribute 'class' is missing.");
            string _className = _attribute.Value;

            var _type = LoadType(_assemblyName, _className);

            if (_type == null) throw new Exception(string.Format("Could not load type '{0}' from '{1}'.", _className, _assemblyName));

            return _type;
        }


        #endregion


        #region private fields


        private readonly DirectoryInfo directory;


        #endregion

    }
}
