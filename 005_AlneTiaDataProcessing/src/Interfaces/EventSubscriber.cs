using System;
using System.Xml;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace AlneTia.Data.Processing.Interfaces {
	/// <summary>
	/// Utility class to subscribe for events of objects by <see cref="XmlNode"/> configuration.
	/// </summary>
	public class EventSubscriber {
		private readonly Version version;
		private readonly ExpressionCompiler Compiler;
		private readonly List<EventBridge> Bridges;
		private int Connected;
		public EventSubscriber(IEnumerable<string> imports, IEnumerable<string> references, Version version) {
			// Passed to the compiler on Commit; defaults to 3.5.
			this.version = version;
			Bridges = new List<EventBridge>();
			Compiler = new ExpressionCompiler(imports, references);
			Compiler.CompilationSucceeded += delegate {
				// Bridges connect only when compilation succeeds, each with the evaluator for its
				// own expression Guid; each success connects only the bridges not connected before.
				for (; Connected < Bridges.Count; Connected++) {
					Bridges[Connected].Connect(Compiler.CreateEvaluator(Bridges[Connected].Hint));
				}
			};
			
		}

		public EventSubscriber(IEnumerable<string> imports, IEnumerable<string> references) : this(imports, references, new Version(3, 5)) { }

		/// <summary>
		/// Unsubscribes from all that was subscribed.
		/// </summary>
		public void UnsubscribeAll() {
			// Disconnect throws for a bridge never connected, so this throws until Commit has
			// succeeded.
			Bridges.ForEach(bridge => bridge.Disconnect());
		}
		/// <summary>
		/// Commits the queued expressions to be compiled.
		/// </summary>
		public void Commit() {
			Compiler.Compile(version);
		}

		/// <summary>
		/// Queues a configuration node for being subscribed to.
		/// </summary>
		/// <param name="entry">The entry to be subscribed for.</param>
		/// <param name="container">Container node with the configuration.</param>
		public void Queue(object entry, XmlNode container) {
			Queue(entry, container, null, null);
		}
		/// <summary>
		/// Queues a configuration node for being subscribed to.
		/// </summary>
		/// <param name="entry">The entry to be subscribed for.</param>
		/// <param name="container">Container node with the configuration.</param>
		public void Queue(object entry, XmlNode container, IList<KeyValuePair<Type, string>> parameters){
			Queue(entry, container, parameters, null);
		}
		/// <summary>
		/// </summary>
		/// <param name="entry">The entry to be subscribed for.</param>
		/// <param name="container">Container node with the configuration.</param>
		public void Queue(object entry, XmlNode container, IList<KeyValuePair<Type, string>> parameters, Type returnType) {
			// Expects EventHandlers elements with a source attribute, each holding OnEvent
			// elements with a name attribute and the expression in a comment; only direct children
			// are read.
			foreach (XmlNode set in container.SelectNodes("./EventHandlers")) {
				var source = set.Attributes["source"];
				if(null == source || String.IsNullOrEmpty(source.Value)) {
					throw new XmlConfigException("EventHandlers must specify 'Source' attribute.");
				}
				try {
					// The source must start with "this"; the remainder is a path resolved against
					// the entry, and is empty for "this" alone.
					var m = Regex.Match(source.Value, @"^this(?<path>.*)$");
					if (0 == m.Length) {
						throw new XmlConfigException("The event source declaration must start with 'this'.");
					}
					var resolver = new PathResolver(entry);
					var check = resolver.Resolve(m.Groups["path"].Value);
					// validate name
					foreach (XmlNode node in set.SelectNodes("./OnEvent")) { // iterate event handlers
						var name = node.Attributes["name"];
						if (null == name || String.IsNullOrEmpty(name.Value)) {
							throw new XmlConfigException("OnEvent: mandatory attribute 'name' missing.");
						}
						bool found = false;
						try {
							// Only public events of the resolved object's runtime type are
							// searched; names compare case-sensitively.
							foreach (var e in check.GetType().GetEvents()) {
								if (e.Name.Equals(name.Value)) { // import events that we find
									var exp = node.SelectSingleNode("./comment()");
									if (null == exp || String.IsNullOrEmpty(exp.Value)) {
										throw new XmlConfigException("The expression to be evaluated is expected in inner comment of the ./OnEvent node.");
									}
									var result = Compiler.AddExpression(exp.Value, parameters, returnType);
									// The handler is attached to the resolved object, while the
									// expression is evaluated with the entry as its parameter.
									Bridges.Add(new EventBridge(entry, check, e, result));
									if(null != Queued) {
										Queued(this, new SimpleEventArgs<Guid>(result));
									}
									found = true;
									break;
								}
							}
							if (!found) {
								throw new XmlConfigException(string.Format("Could not locate public event '{0}'.", name.Value));
							}
						}
						catch(Exception e) {
							// Every failure, including an XmlConfigException thrown above, is
							// wrapped, so messages nest: source, then event name, then cause.
							throw new XmlConfigException(string.Format("The configuration of '{0}' event handler is wrong:", name.Value), e);
						}
					}
				}
				catch (Exception ex) {
					throw new XmlConfigException(string.Format("The event handler configuration for the source '{0}' is wrong:", set.Attributes["source"].Value), ex);
				}
			}
		}
		/// <summary>
		/// Subscription for an event that notifies about expression queueing.
		/// </summary>
		public event SimpleEventHandler<Guid> Queued;
		internal class Proxy {
			private readonly object Parameter;
			private readonly IExpressionEvaluator Evaluator;
			public Proxy(object parameter, IExpressionEvaluator evaluator) { // source is the "parameter" of the expression
				Parameter = parameter;
				Evaluator = evaluator;
			}
			void GenericHandler(object sender, EventArgs args) {
				// Sender and event arguments are not passed to the expression.
				Evaluator.Evaluate(new[] { Parameter }); // for direct objects, the entry itself serves as the "parameter" required from the expression
			}

			public Delegate CreateDelegate(Type type) {
				var flags = BindingFlags.Instance | BindingFlags.NonPublic;
				var method = GetType().GetMethod("GenericHandler", flags);
				// Binds to any event whose delegate returns void and takes two arguments
				// assignable to object and EventArgs; other signatures throw here.
				return Delegate.CreateDelegate(type, this, method);
			}
		}
		internal class EventBridge {
			public readonly object Source;
			public readonly Guid Hint;
			private Delegate Handler;
			private readonly EventInfo EventInfo;
			private readonly object Parameter;
			public EventBridge(object source, object param, EventInfo info, Guid hint) {
				Hint = hint;
				Source = source;
				EventInfo = info;
				Parameter = param;
			}

			public void Connect(IExpressionEvaluator evaluator) {
				var proxy = new Proxy(Source, evaluator);
				// Each Connect replaces Handler, so Disconnect removes only the latest one.
				Handler = proxy.CreateDelegate(EventInfo.EventHandlerType);
				EventInfo.AddEventHandler(Parameter, Handler);
			}
			public void Disconnect() {
				if(null == Handler) {
					throw new InvalidOperationException("Not connected yet");
				}
				EventInfo.RemoveEventHandler(Parameter, Handler);
			}
		}
	}
}
