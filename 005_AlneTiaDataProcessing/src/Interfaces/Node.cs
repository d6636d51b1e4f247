/*
 * A generic tree node holding a value, a parent link and an ordered child list. AddChild sets the
 * child's Parent, raises AddingNode, stores the child, then raises NodeAdded, so handlers of the
 * first event do not yet see the child in Children. FindAll walks the subtree depth-first, each
 * node before its children, and AllNodes is that walk with no filter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;

namespace AlneTia.Data.Processing.Interfaces
{
    [DebuggerDisplay("{Value}")]
    public class Node<T>
    {
        public Node(T t)
        {
            Value = t;
            InternalChildren = new List<Node<T>>();
        }

        public T Value
        {
            get;
            set;
        }

        public Node<T> Parent
        {
            get;
            private set;
        }

        List<Node<T>> InternalChildren
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a read-only wrapper over the live list, so callers see later additions but must
        /// use AddChild to change it.
        /// </summary>
        public IList<Node<T>> Children
        {
            get
            {
                return InternalChildren.AsReadOnly();
            }
        }

        public void AddChild(Node<T> node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            
            node.Parent = this;
            if (AddingNode != null)
            {
                AddingNode(this, new SimpleEventArgs<Node<T>>(node));
            }
            InternalChildren.Add(node);
            if (NodeAdded != null)
            {
                NodeAdded(this, new SimpleEventArgs<Node<T>>(node));
            }
        }

        public event SimpleEventHandler<Node<T>> AddingNode;

        public event SimpleEventHandler<Node<T>> NodeAdded;

        public void AddRange(IEnumerable<Node<T>> nodes)
        {
            foreach (Node<T> node in nodes)
            {
                AddChild(node);
            }
        }

        /// <summary>
        /// Returns matches in pre-order: the node itself, then each child's matches in insertion
        /// order.
        /// </summary>
        public IList<Node<T>> FindAll(Predicate<Node<T>> condition)
        {
            List<Node<T>> found = new List<Node<T>>();
            if (condition(this))
            {
                found.Add(this);
            }
            foreach (Node<T> child in Children)
            {
                found.AddRange(child.FindAll(condition));
            }
            return found.AsReadOnly();
        }

        public IList<Node<T>> AllNodes
        {
            get
            {
                return FindAll((node) =>
                {
                    return true;
                });
            }
        }
    }
}
