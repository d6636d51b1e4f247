/*
 * Runtime helpers built on reflection and CodeDom. ExpressionCompiler gathers code snippets into
 * static methods of one generated class and compiles them in memory. It then hands out
 * ExpressionEvaluator objects, keyed by the Guid each snippet received. The two LateBinder classes
 * expose an object's properties as a string-keyed map and cache the per-type property lists in
 * static dictionaries, so reflection runs once per type. NodeTreeBuilder walks an object graph
 * with LateBinder<T> and turns the tagged values into a NodeContainer tree. The remaining types
 * are small carriers for events, images and merge settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Reflection;
using System.Security.Permissions;
using System.Diagnostics;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Usage order: construct, call AddExpression for each snippet and keep the returned Guid, call
    /// Compile, then call CreateEvaluator with a kept Guid.
    /// </summary>
    public class ExpressionCompiler
    {
        /// <summary>
        /// Both lists are required. Each import becomes a using directive of the namespace
        /// "generated". That namespace holds a single public class "container", which receives
        /// every later method.
        /// </summary>
        public ExpressionCompiler(IEnumerable<string> imports, IEnumerable<string> references)
        {
            if (imports == null)
            {
                throw new ArgumentNullException("imports");
            }
            if (references == null)
            {
                throw new ArgumentNullException("references");
            }
            CodeNamespace = new CodeNamespace("generated");
            CodeNamespace.Imports.AddRange(
                new List<string>(imports).ConvertAll<CodeNamespaceImport>(
                    (ns1) =>
                        {
                            return new CodeNamespaceImport(ns1);
                        }).ToArray());
            CodeTypeDeclaration declaration = new CodeTypeDeclaration("container");
            declaration.IsClass = true;
            declaration.TypeAttributes = TypeAttributes.Public;
            CodeNamespace.Types.Add(declaration);
            Options = new CompilerParameters();
            // The assembly is built as an in-memory library, never written out as an executable.
            Options.GenerateInMemory = true;
            Options.GenerateExecutable = false;
            // A reference whose name does not start with "system" (any case) is taken as a file in
            // the application's base directory, so "Foo.dll" becomes BaseDirectory plus "Foo.dll".
            // "System.Data.dll" is passed unchanged for the compiler to locate.
            foreach (string reference in references)
            {
                if (!reference.StartsWith("system", StringComparison.InvariantCultureIgnoreCase))
                {
                    Options.ReferencedAssemblies.Add(
                        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, reference));
                    continue;
                }
                Options.ReferencedAssemblies.Add(reference);
            }
            _source = new StringBuilder();
        }

        /// <summary>
        /// Adds a parameterless void method whose body is the given text.
        /// </summary>
        public Guid AddExpression(string expression)
        {
            return AddExpression(expression, null, null);
        }

        public Guid AddExpression(
            string expression,
            IList<KeyValuePair<Type, string>> parameters)
        {
            return AddExpression(expression, parameters, null);
        }

        /// <summary>
        /// Each call adds one public static method to the container class and returns the Guid that
        /// names it. That Guid is the only handle CreateEvaluator accepts later.
        /// </summary>
        public Guid AddExpression(
            string expression,
            IList<KeyValuePair<Type, string>> parameters, Type returnType)
        {
            Guid guid = Guid.NewGuid();
            CodeMemberMethod method = new CodeMemberMethod();
            method.Name = GenerateMethodName(guid);
            method.Attributes =
                MemberAttributes.Final
                | MemberAttributes.Public
                | MemberAttributes.Static;
            // Without a return type the method stays void. With one, the snippet must itself
            // contain the return, such as "return a + b".
            if (returnType != null)
            {
                method.ReturnType = new CodeTypeReference(returnType.FullName);
            }
            if (parameters != null)
            {
                // Each pair supplies a parameter type and name in call order, e.g. (typeof(int),
                // "a") and (typeof(int), "b") give (int a, int b).
                method.Parameters.AddRange(new List<KeyValuePair<Type, string>>(parameters).ConvertAll<CodeParameterDeclarationExpression>(
                    (pair) =>
                        {
                            return new CodeParameterDeclarationExpression(pair.Key, pair.Value);
                        }).ToArray());
            }
            // The whole text becomes one statement of the body; a null or empty text leaves the
            // body empty.
            if (!string.IsNullOrEmpty(expression))
            {
                method.Statements.Add(new CodeSnippetExpression(expression));
            }
            // Types[0] is the container class added by the constructor.
            CodeNamespace.Types[0].Members.Add(method);
            return guid;
        }

        readonly CompilerParameters Options;

        /// <summary>
        /// Accumulates the generated C# text. Source exposes it to the compiler and to the
        /// exception thrown on compile errors.
        /// </summary>
        readonly StringBuilder _source;

        readonly CodeNamespace CodeNamespace;

        public string Source
        {
            get
            {
                return _source.ToString();
            }
        }

        /// <summary>
        /// Compiles with compiler version v3.5.
        /// </summary>
        public void Compile()
        {
            Compile(new Version(3, 5));
        }

        /// <summary>
        /// Generates the namespace into _source and compiles that text. On success it keeps an
        /// instance of generated.container for CreateEvaluator.
        /// </summary>
        public void Compile(Version version)
        {
            Dictionary<string, string> compilerOptions = new Dictionary<string, string>();
            // Version(4, 0) yields the provider option "v4.0"; only Major and Minor are used.
            compilerOptions.Add("CompilerVersion", string.Format("v{0}.{1}", version.Major, version.Minor));
            // The writer wraps _source, so the text the generator writes is exactly what Source
            // hands to CompileAssemblyFromSource.
            using (StringWriter writer = new StringWriter(_source))
            {
                using (CodeDomProvider provider =
                    new Microsoft.CSharp.CSharpCodeProvider(compilerOptions))
                {
                    ICodeGenerator generator = provider.CreateGenerator(writer);
                    generator.GenerateCodeFromNamespace(CodeNamespace, writer, null);
                    CompilerResults results = provider.CompileAssemblyFromSource(Options, Source);
                    // All compiler messages are joined line by line into one exception that also
                    // carries the generated source, and Proxy is left unset.
                    if (results.Errors.HasErrors)
                    {
                        StringBuilder builder = new StringBuilder();
                        foreach (CompilerError error in results.Errors)
                        {
                            builder.AppendLine(error.ToString());
                        }
                        throw new ExpressionCompilerException(builder.ToString(), Source);
                    }
                    Type type = results.CompiledAssembly.GetType("generated.container");
                    // The methods are static, but ExpressionEvaluator looks them up through an
                    // instance's type, so one instance is created and kept.
                    Proxy = Activator.CreateInstance(type);
                    // The event fires only after Proxy is set, so handlers may already call
                    // CreateEvaluator.
                    if (CompilationSucceeded != null)
                    {
                        CompilationSucceeded(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Maps a Guid returned by AddExpression to its method in the compiled class.
        /// </summary>
        public IExpressionEvaluator CreateEvaluator(Guid hint)
        {
            if (Proxy == null)
            {
                throw new InvalidOperationException("You must call .Compile() first.");
            }
            // A Guid that names no compiled method makes ExpressionEvaluator throw. That error is
            // rethrown as ArgumentException for "hint", with the original inside.
            try
            {
                return new ExpressionEvaluator(Proxy, GenerateMethodName(hint));
            }
            catch (Exception exception)
            {
                throw new ArgumentException("Invalid hint", "hint", exception);
            }
        }

        public event EventHandler CompilationSucceeded;

        private object Proxy { get; set; }

        /// <summary>
        /// Format "N" gives 32 hex digits without hyphens, so the result is a valid identifier:
        /// "Expression_" followed by those digits.
        /// </summary>
        private string GenerateMethodName(Guid hint)
        {
            return "Expression_" + hint.ToString("N", CultureInfo.InvariantCulture);
        }
    }
    /// <summary>
    /// Puts the compiler messages in the message text and the generated source under
    /// Data["Source"].
    /// </summary>
    public class ExpressionCompilerException: ArgumentException
    {
        public ExpressionCompilerException(string error, string source) : base(
            string.Format("{0} (see exception.Data[\"Source\"] for reference)\n", error))
        {
            Data.Add("Source", source);
        }
    }
    /// <summary>
    /// Invokes one public method of the compiled container; the method is looked up once, in the
    /// constructor.
    /// </summary>
    class ExpressionEvaluator : IExpressionEvaluator
    {
        public ExpressionEvaluator(object proxy, string method)
        {
            if (proxy == null)
            {
                throw new ArgumentNullException("proxy");
            }
            Proxy = proxy;
            Type type = Proxy.GetType();
            // GetMethod searches by name alone; an unknown name leaves Method null and is rejected
            // below.
            Method = type.GetMethod(method);
            if (Method == null)
            {
                throw new ArgumentException("Invalid method name", "method");
            }
        }

        public MethodInfo Method
        {
            get;
            private set;
        }

        readonly object Proxy;

        /// <summary>
        /// Arguments go to MethodInfo.Invoke in declared order; for a static method Invoke ignores
        /// the Proxy instance.
        /// </summary>
        public object Evaluate(params object[] parameters)
        {
            return Method.Invoke(Proxy, parameters);
        }

        /// <summary>
        /// Passes a null argument array, which suits methods declared without parameters.
        /// </summary>
        public object Evaluate()
        {
            return Evaluate(null);
        }
    }
    /// <summary>
    /// Keeps the given byte array reference and an optional remark, which stays null with the
    /// one-argument constructor.
    /// </summary>
    public class ImportImage
    {
        private byte[] image;
        private string remark;

        public ImportImage(byte[] image)
        {
            this.image = image;
        }

        public ImportImage(byte[] image, string remark) : this(image)
        {
            this.remark = remark;
        }

        public byte[] Image
        {
            get
            {
                return this.image;
            }
        }

        public string Remark
        {
            get
            {
                return this.remark;
            }
        }
    }
    public class ItemArray
    {
        private readonly int Width;
        private readonly int Height;
        private readonly int Spacing;
        private readonly int Padding;

        public ItemArray(int width, int height, int spacing, int padding)
        {
            Width = width;
            Height = height;
            Spacing = spacing;
            Padding = padding;
        }
    }
    /// <summary>
    /// Pairs a key with a MergeBehavior; null and empty keys are both rejected with
    /// ArgumentNullException.
    /// </summary>
    public class KeyMergeBehavior
    {
        public KeyMergeBehavior(string key, MergeBehavior behaviour)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            Key = key;
            Value = behaviour;
        }

        public readonly string Key;
        public readonly MergeBehavior Value;
    }
    /// <summary>
    /// Event arguments carrying a key and a value that are fixed at construction.
    /// </summary>
    [DebuggerDisplay("({Key}={Value})")]
    public class KeyValueEventArgs<T, U> : EventArgs, IKeyValue<T, U>
    {
        public KeyValueEventArgs(T key, U value)
        {
            Key = key;
            Value = value;
        }

        public T Key
        {
            get;
            private set;
        }

        public U Value
        {
            get;
            private set;
        }
    }
    /// <summary>
    /// Exposes the public string-typed properties of an object by name. The per-type list is built
    /// the first time a type is seen and is reused by every later binder of that type.
    /// </summary>
    public class LateBinder : ILateBound<string>, IPropertyMap
    {
        static LateBinder()
        {
            Map = new Dictionary<Type, Dictionary<string, PropertyInfo>>();
        }

        public LateBinder(object target)
        {
            Target = target;
            if (!Map.ContainsKey(Type))
            {
                Map.Add(Type, new Dictionary<string, PropertyInfo>());
                // Only properties whose type is exactly System.String are kept. Names of other
                // properties are rejected by GetValue and SetValue.
                foreach (PropertyInfo property in Type.GetProperties())
                {
                    string fullName = property.PropertyType.FullName;
                    if (fullName == "System.String")
                    {
                        Map[Type].Add(property.Name, property);
                    }
                }
            }
        }

        static Dictionary<Type, Dictionary<string, PropertyInfo>> Map;

        object Target;

        public Type Type
        {
            get
            {
                if (m_Type == null)
                {
                    m_Type = Target.GetType();
                }
                return m_Type;
            }
        }
        private Type m_Type;

        /// <summary>
        /// Builds a per-instance copy of the shared map on first access, so changes to the returned
        /// dictionary do not reach the static cache.
        /// </summary>
        public Dictionary<string, PropertyInfo> PropertyMap
        {
            get
            {
                if (m_PropertyMap == null)
                {
                    m_PropertyMap = new Dictionary<string, PropertyInfo>();
                    foreach (string key in Map[Type].Keys)
                    {
                        m_PropertyMap.Add(key, Map[Type][key]);
                    }
                }
                return m_PropertyMap;
            }
        }
        public Dictionary<string, PropertyInfo> m_PropertyMap;

        /// <summary>
        /// Reads the named property from Target; a name outside the string-property map throws
        /// ArgumentException.
        /// </summary>
        public object GetValue(string key)
        {
            if (!Map[Type].ContainsKey(key))
            {
                throw new ArgumentException(string.Format("Unknown property: '{0}'.", key));
            }
            return Map[Type][key].GetValue(Target, null);
        }

        public void SetValue(string key, object value)
        {
            if (!Map[Type].ContainsKey(key))
            {
                throw new ArgumentException(string.Format("Unknown property: '{0}'.", key));
            }
            Map[Type][key].SetValue(Target, value, null);
        }

        /// <summary>
        /// Builds a new dictionary on every access, reading each mapped property at that moment.
        /// </summary>
        public Dictionary<string, string> Properties
        {
            get
            {
                Dictionary<string, string> hash = new Dictionary<string, string>();
                foreach (string name in Map[Type].Keys)
                {
                    hash.Add(name, GetValue(name) as string);
                }
                return hash;
            }
        }
    }

    /// <summary>
    /// Exposes the properties marked with the attribute Tag. Per-type data lives in three static
    /// caches filled once per type under the sync lock: the keyed properties, their attributes, and
    /// the untagged class-typed properties used for recursion.
    /// </summary>
    public class LateBinder<Tag> : ILateBound, ILateBound<object>, IPropertyMap where Tag : Attribute
    {
        public LateBinder(object target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            Target = target;
            lock (sync)
            {
                if (!PropertyCache.ContainsKey(Type))
                {
                    PropertyCache.Add(Type, new Dictionary<string, PropertyInfo>());
                    AttributeCache.Add(Type, new Dictionary<string, Tag>());
                    ChildClassMap.Add(Type, new List<PropertyInfo>());
                    foreach (PropertyInfo property in Type.GetProperties())
                    {
                        // Only attributes declared directly on the property count (inherit is
                        // false), and only the first Tag instance is used.
                        object[] metas = property.GetCustomAttributes(typeof(Tag), false);
                        if (metas != null && 0 != metas.Length)
                        {
                            Tag meta = metas[0] as Tag;
                            // With an ITextProvider attribute such as
                            // MapsToAttribute("customer_name"), the key is its Text, so the
                            // property is found as "customer_name". Other attributes key the
                            // property by its own name.
                            ITextProvider provider = meta as ITextProvider;
                            if (null == provider)
                            {
                                PropertyCache[Type].Add(property.Name, property);
                                AttributeCache[Type].Add(property.Name, meta);
                                continue;
                            }

                            // Two properties with the same Text would share one key, so the second
                            // one throws InvalidOperationException for the whole type.
                            if (PropertyCache[Type].ContainsKey(provider.Text))
                            {
                                throw new InvalidOperationException(
                                    string.Format("Duplicate '{0}' attribute having value '{1}'.", typeof(Tag).Name, provider.Text));
                            }
                            PropertyCache[Type].Add(provider.Text, property);
                            AttributeCache[Type].Add(provider.Text, meta);
                            continue;
                        }
                        else if (property.PropertyType.IsClass && property.GetIndexParameters().Length == 0)
                        {
                            // Untagged, non-indexed properties of a class type, string included,
                            // are kept as children for GetBindingsRecursively.
                            ChildClassMap[Type].Add(property);
                        }
                    }
                }
            }
        }

        protected readonly object Target;

        public Type Type
        {
            get
            {
                if (null == m_Type)
                {
                    m_Type = Target.GetType();
                }
                return m_Type;
            }
        }
        private Type m_Type;

        protected static object sync = new object();

        protected static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> PropertyCache = new Dictionary<Type, Dictionary<string, PropertyInfo>>();
        protected static readonly Dictionary<Type, Dictionary<string, Tag>> AttributeCache = new Dictionary<Type, Dictionary<string, Tag>>();
        protected static readonly Dictionary<Type, List<PropertyInfo>> ChildClassMap
            = new Dictionary<Type, List<PropertyInfo>>();

        /// <summary>
        /// Returns the shared static dictionary for the type, so edits through it affect every
        /// binder of that type.
        /// </summary>
        public Dictionary<string, PropertyInfo> PropertyMap
        {
            get
            {
                return PropertyCache[Type];
            }
        }

        public object GetValue(string key)
        {
            if (!PropertyMap.ContainsKey(key))
            {
                throw new ArgumentException(string.Format("Unknown property: '{0}'.", key));
            }
            return PropertyMap[key].GetValue(Target, null);
        }

        public void SetValue(string key, object value)
        {
            if (!PropertyMap.ContainsKey(key))
            {
                throw new ArgumentException(string.Format("Unknown property: '{0}'.", key));
            }

            PropertyMap[key].SetValue(Target, value, null);
        }

        /// <summary>
        /// Collects the tagged values of target, and of objects reached through its class-typed
        /// child properties, into one map. A key found on a parent wins over the same key deeper
        /// down, and among children the first property listed wins.
        /// </summary>
        public static Dictionary<string, object> GetBindingsRecursively(object target)
        {
            return GetBindingsRecursively(target, new List<object>());
        }

        private static Dictionary<string, object> GetBindingsRecursively(object target, List<object> path)
        {
            Dictionary<string, object> bindings = new Dictionary<string, object>();
            // Constructing the binder also fills ChildClassMap for the target's type, which the
            // loop below relies on.
            LateBinder<Tag> binder = new LateBinder<Tag>(target);
            foreach (string key in binder.Properties.Keys)
            {
                bindings.Add(key, binder.Properties[key]);
            }
            // Objects already on the current path are not descended into again, so cycles end.
            path.Add(target);
            foreach (PropertyInfo info in ChildClassMap[target.GetType()])
            {
                object child = info.GetValue(target, null);
                if (null != child && !path.Exists(o => ReferenceEquals(o, child)))
                {
                    Dictionary<string, object> childBindings = GetBindingsRecursively(child, path);
                    foreach (string key in childBindings.Keys)
                    {
                        if (!bindings.ContainsKey(key))
                        {
                            bindings.Add(key, childBindings[key]);
                        }
                    }
                }
            }
            // Removing target keeps path equal to the current chain of ancestors. An object
            // reached through two separate branches is therefore visited in each; only an object
            // already above on the chain, e.g. A.B.Back pointing at A, is skipped.
            path.RemoveAt(path.Count - 1);
            return bindings;
        }

        /// <summary>
        /// Reads every tagged property on first access and keeps that snapshot; later changes to
        /// Target are not seen through this property.
        /// </summary>
        public Dictionary<string, object> Properties
        {
            get
            {
                if (null == m_Properties)
                {
                    m_Properties = new Dictionary<string, object>();
                    foreach (string name in PropertyCache[Type].Keys)
                    {
                        m_Properties.Add(name, GetValue(name));
                    }
                }
                return m_Properties;
            }
        }

        private Dictionary<string, object> m_Properties;

        /// <summary>
        /// Returns the shared static attribute dictionary for the type, keyed like PropertyMap.
        /// </summary>
        public Dictionary<string, Tag> Attributes
        {
            get
            {
                return AttributeCache[Type];
            }
        }
    }
    /// <summary>
    /// Turns an object graph into a NodeContainer tree of string values taken from properties
    /// tagged with T.
    /// </summary>
    public class NodeTreeBuilder<T> where T : Attribute
    {
        static NodeTreeBuilder()
        {
            Hashtable = new Hashtable();
        }

        public NodeTreeBuilder(object entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }
            Entry = entry;
            // The root of a top-level tree is named after the entry's full type name.
            Root = new NodeContainer(entry.GetType().FullName);
        }

        /// <summary>
        /// Builds a subtree for the value of property on parent, named after the property; a null
        /// value gives a node with no content.
        /// </summary>
        public NodeTreeBuilder(object parent, PropertyInfo property)
        {
            Entry = property.GetValue(parent, null);
            Root = new NodeContainer(property.Name);
        }

        /// <summary>
        /// Shared by all builders of this T. It records every property value already expanded
        /// during one BuildTree run, and its lookup uses Equals, so two equal values such as
        /// identical strings count as one.
        /// </summary>
        static Hashtable Hashtable;

        readonly object Entry;
        readonly NodeContainer Root;

        NodeContainer BuildTreeInternal(Predicate<T> condition)
        {
            if (Entry != null)
            {
                Type theType = Entry.GetType();
                LateBinder<T> binder = new LateBinder<T>(Entry);
                foreach (string name in binder.PropertyMap.Keys)
                {
                    // Only tagged properties whose attribute passes condition contribute values.
                    if (condition(binder.Attributes[name]))
                    {
                        object value = binder.PropertyMap[name].GetValue(Entry, null);
                        // IConvertible values are formatted with the invariant culture, so a
                        // double 1.5 becomes "1.5" in every culture; null values are left out.
                        IConvertible convertible = value as IConvertible;
                        if (convertible != null)
                        {
                            Root.Properties.Add(
                                name,
                                convertible.ToString(CultureInfo.InvariantCulture));
                        }
                        else if (value != null)
                        {
                            Root.Properties.Add(name, value.ToString());
                        }
                    }
                }
                // Next, every readable, non-indexed public property is examined for nested
                // content, whether it is tagged or not.
                foreach (PropertyInfo info in theType.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    ParameterInfo[] parameters = info.GetIndexParameters();
                    if (parameters.Length != 0)
                    {
                        continue;
                    }
                    if (info.CanRead)
                    {
                        object value = info.GetValue(Entry, null);
                        // A value is expanded only the first time it is met in the current run,
                        // which stops cycles.
                        if (value != null && !Hashtable.Contains(value))
                        {
                            Hashtable.Add(value, info.Name);
                            // For an enumerable value, each non-null item becomes its own subtree
                            // under a node named after the property.
                            if (typeof(IEnumerable).IsAssignableFrom(value.GetType()))
                            {
                                NodeContainer child = new NodeContainer(info.Name);
                                int count = 0;
                                // An InvalidOperationException during enumeration ends the loop
                                // but keeps the items already added.
                                try
                                {
                                    foreach (object item in value as IEnumerable)
                                    {
                                        if (item == null)
                                        {
                                            continue;
                                        }
                                        // Only the first non-null item is checked. If it is a
                                        // value type the enumeration stops, so collections of
                                        // numbers, and strings (whose items are chars), add
                                        // nothing.
                                        if (count == 0)
                                        {
                                            if (item.GetType().IsValueType)
                                            {
                                                break;
                                            }
                                            count++;
                                        }
                                        NodeTreeBuilder<T> builder = new NodeTreeBuilder<T>(item);
                                        NodeContainer container = builder.BuildTreeInternal(condition);
                                        // Subtrees without any property values are dropped, and so
                                        // is the collection node when all its items were dropped.
                                        if (!container.IsEmpty)
                                        {
                                            child.AddChild(container);
                                        }
                                    }
                                }
                                catch (InvalidOperationException)
                                {
                                }
                                if (!child.IsEmpty)
                                {
                                    Root.AddChild(child);
                                }
                            }
                            // A value whose type carries a ContainsAttribute for T is also
                            // expanded, as a subtree named after the property.
                            ContainsAttribute[] attributes =
                                value.GetType().GetCustomAttributes(typeof(ContainsAttribute), true) as ContainsAttribute[];
                            foreach (ContainsAttribute attribute in attributes)
                            {
                                if (attribute.Type.Equals(typeof(T)))
                                {
                                    NodeTreeBuilder<T> builder = new NodeTreeBuilder<T>(Entry, info);
                                    NodeContainer container = builder.BuildTreeInternal(condition);
                                    if (!container.IsEmpty)
                                    {
                                        Root.AddChild(container);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return Root;
        }

        /// <summary>
        /// Clears the shared visited set first, so each call starts a fresh run.
        /// </summary>
        public NodeContainer BuildTree(Predicate<T> condition)
        {
            Hashtable.Clear();
            return BuildTreeInternal(condition);
        }

        /// <summary>
        /// Accepts every tagged property.
        /// </summary>
        public NodeContainer BuildTree()
        {
            return BuildTree(t => true);
        }
    }
}
